// Stand-in for Revit's small collections: DoubleArray, CurveArray, ElementSet.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DoubleArray : IEnumerable<double>
    {
        private readonly List<double> items;

        public DoubleArray() : this(new double[0]) { }
        internal DoubleArray(IEnumerable<double> items) { this.items = items.ToList(); }

        public int Size => items.Count;
        public double this[int index] => items[index];
        public void Append(double item) => items.Add(item);
        public IEnumerator<double> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CurveArray : IEnumerable<Curve>
    {
        private readonly List<Curve> items = new List<Curve>();

        public int Size => items.Count;
        public Curve get_Item(int index) => items[index];
        public void Append(Curve item) => items.Add(item);
        public IEnumerator<Curve> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ElementSet : IEnumerable<Element>
    {
        private readonly List<Element> items = new List<Element>();

        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Insert(Element item) { if (items.Contains(item)) return false; items.Add(item); return true; }
        public IEnumerator<Element> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
