using System;
using System.Collections.Generic;
using System.Reflection;

namespace Geometry.Operations
{
    /// <summary>
    /// Copies objects field by field.
    /// </summary>
    public static class Cloner
    {
        private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// A new object with the same field values; objects the fields refer to are shared.
        /// </summary>
        public static T Copy<T>(T source) => source == null ? source : (T)memberwiseClone.Invoke(source, null);

        /// <summary>
        /// A new object whose fields refer to copies of everything the source refers to, down to
        /// strings and plain values. An object reached twice is copied once.
        /// </summary>
        public static T DeepClone<T>(T source) => (T)Clone(source, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));

        private static object Clone(object source, Dictionary<object, object> copies)
        {
            if (source == null || source is string || source is Type || source is Delegate) return source;
            var type = source.GetType();
            if (type.IsPrimitive || type.IsEnum || source is decimal) return source;
            if (copies.TryGetValue(source, out var existing)) return existing;
            if (source is Array array)
            {
                var arrayCopy = (Array)array.Clone();
                copies[source] = arrayCopy;
                if (array.Rank == 1 && !type.GetElementType().IsPrimitive)
                    for (int i = 0; i < array.Length; i++) arrayCopy.SetValue(Clone(array.GetValue(i), copies), i);
                return arrayCopy;
            }
            var copy = memberwiseClone.Invoke(source, null);
            copies[source] = copy;
            for (var t = type; t != null; t = t.BaseType)
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    field.SetValue(copy, Clone(field.GetValue(source), copies));
            return copy;
        }
    }
}
