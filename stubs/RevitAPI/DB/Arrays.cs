// Stand-in for Revit's small collections: DoubleArray, CurveArray, ElementSet.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DoubleArray : IEnumerable<double>
    {
        private readonly List<double> items;

        internal DoubleArray(IEnumerable<double> items) { this.items = items.ToList(); }

        public double this[int index] => items[index];
        public IEnumerator<double> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CurveArray : IEnumerable<Curve>
    {
        private readonly List<Curve> items = new List<Curve>();

        public void Append(Curve item) => items.Add(item);
        public IEnumerator<Curve> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The elements a command is handed; the add-ins' commands do not read them.</summary>
    public class ElementSet
    {
    }
}
