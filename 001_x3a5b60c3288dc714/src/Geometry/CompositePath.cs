using System.Collections.Generic;
using System.Linq;
using Geometry.Operations;

namespace Geometry
{
    /// <summary>
    /// A path of curves joined end to start. Segments starts as an empty list, and the getters hand
    /// out that list itself, so changes to it change the path.
    /// </summary>
    public class CompositePath : Curve2
    {
        public List<Curve2> Segments { get; set; } = new List<Curve2>();

        public List<Curve2> GetCurves() => Segments;

        public void SetCurves(List<Curve2> curves) => Segments = curves;

        public List<Curve2> GetCurveElements() => Segments;

        public void SetCurveElements(List<Curve2> curves) => Segments = curves;

        public bool IsClosed(double tolerance) => Converter.IsClosed(this, tolerance);

        public override Point2D GetStartPoint() => Segments.FirstOrDefault()?.GetStartPoint();

        public override Point2D GetEndPoint() => Segments.LastOrDefault()?.GetEndPoint();
    }
}
