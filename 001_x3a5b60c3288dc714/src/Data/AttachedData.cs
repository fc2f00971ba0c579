using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Data
{
    /// <summary>
    /// Data attached to objects from outside them, at most one piece of each type per object. An
    /// object's data goes when the object does.
    /// </summary>
    public static class AttachedData
    {
        private static readonly ConditionalWeakTable<object, List<object>> attached = new ConditionalWeakTable<object, List<object>>();

        /// <summary>
        /// Attaches data to the owner in place of any data of the same type it carried.
        /// </summary>
        public static void Attach(object owner, object data)
        {
            var list = attached.GetOrCreateValue(owner);
            list.RemoveAll(d => d.GetType() == data.GetType());
            list.Add(data);
        }

        /// <summary>
        /// The owner's data of type dataType as a T, or default when it carries none.
        /// </summary>
        public static T Get<T>(object owner, Type dataType) =>
            attached.TryGetValue(owner, out var list) ? list.Where(dataType.IsInstanceOfType).OfType<T>().FirstOrDefault() : default;
    }
}
