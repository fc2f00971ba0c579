// Stand-in for Revit's BindingMap, its iterator and the element bindings: which parameter definitions apply to which categories.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class Binding
    {
    }

    public abstract class ElementBinding : Binding
    {
        protected ElementBinding(CategorySet categories) { Categories = categories; }

        public CategorySet Categories { get; set; }
    }

    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding(CategorySet categories) : base(categories) { }
    }

    public class BindingMap
    {
        private readonly List<KeyValuePair<Definition, Binding>> items = new List<KeyValuePair<Definition, Binding>>();

        public bool Contains(Definition key) => items.Any(i => i.Key.Equals(key));

        /// <summary>False when the definition is bound already.</summary>
        public bool Insert(Definition key, Binding item)
        {
            // No transaction is needed here, unlike Revit, which throws when bindings change
            // outside one.
            if (Contains(key)) return false;
            items.Add(new KeyValuePair<Definition, Binding>(key, item));
            return true;
        }

        public bool Remove(Definition key) => items.RemoveAll(i => i.Key.Equals(key)) > 0;

        public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(items.ToList());
    }

    public class DefinitionBindingMapIterator
    {
        private readonly List<KeyValuePair<Definition, Binding>> items;
        private int index = -1;

        internal DefinitionBindingMapIterator(List<KeyValuePair<Definition, Binding>> items) { this.items = items; }

        public bool MoveNext() => ++index < items.Count;
        public Definition Key => items[index].Key;
        public object Current => items[index].Value;
    }
}
