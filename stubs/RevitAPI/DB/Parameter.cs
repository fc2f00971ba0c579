// Stand-in for Revit's Parameter, ParameterSet and StorageType: a parameter reads and writes the value its element keeps under its definition.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        None,
        Integer,
        Double,
        String,
        ElementId,
    }

    public class Parameter
    {
        internal Parameter(Element element, Definition definition)
        {
            Element = element;
            Definition = definition;
        }

        public Element Element { get; }
        public Definition Definition { get; }
        public bool IsShared => (Definition as InternalDefinition)?.Owner is SharedParameterElement;

        private object Value => Element.Values[Definition].Value;
        public StorageType StorageType => Element.Values[Definition].Storage;
        public bool HasValue => Value != null;

        /// <summary>Null unless the parameter stores text.</summary>
        public string AsString() => StorageType == StorageType.String ? (string)Value : null;
        public double AsDouble() => Value is double d ? d : 0;
        public int AsInteger() => Value is int i ? i : 0;
        public ElementId AsElementId() => Value as ElementId ?? ElementId.InvalidElementId;

        /// <summary>The value as display text: numbers plainly, an element id as the name of the element it names.</summary>
        public string AsValueString() => Value switch
        {
            string s => s,
            ElementId id => Element.Document?.GetElement(id)?.Name,
            double d => d.ToString(CultureInfo.InvariantCulture),
            int i => i.ToString(CultureInfo.InvariantCulture),
            _ => null,
        };

        public bool Set(int value) => Store(StorageType.Integer, value);
        public bool Set(double value) => Store(StorageType.Double, value);
        public bool Set(string value) => Store(StorageType.String, value);

        /// <summary>A value of another storage type is refused; a change needs an open transaction.</summary>
        private bool Store(StorageType storage, object value)
        {
            if (storage != StorageType) return false;
            Element.Document?.EnsureModifiable();
            Element.Values[Definition] = (storage, value);
            return true;
        }
    }

    public class ParameterSet : IEnumerable<Parameter>
    {
        private readonly List<Parameter> items;

        internal ParameterSet(IEnumerable<Parameter> items) { this.items = items.ToList(); }

        public IEnumerator<Parameter> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
