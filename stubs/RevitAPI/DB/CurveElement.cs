// Stand-in for Revit's CurveElement, ModelCurve, DetailCurve and DetailCurveArray: elements drawn as one curve in a line style.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CurveElement : Element
    {
        public Curve GeometryCurve { get; set; }
        /// <summary>The GraphicsStyle the curve is drawn with.</summary>
        public Element LineStyle { get; set; }

        /// <summary>Every line style a curve may take.</summary>
        public ICollection<ElementId> GetLineStyleIds() => GraphicsStyle.LineStyleIds(Document);

        internal override IEnumerable<GeometryObject> AllGeometry() => GeometryCurve == null ? GeometryObjects : GeometryObjects.Prepend(GeometryCurve);
    }

    public class ModelCurve : CurveElement
    {
    }

    public class DetailCurve : CurveElement
    {
    }

    public class DetailCurveArray : IEnumerable<DetailCurve>
    {
        private readonly List<DetailCurve> items;

        internal DetailCurveArray(IEnumerable<DetailCurve> items) { this.items = items.ToList(); }

        public IEnumerator<DetailCurve> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
