// Stand-in for Revit's NurbSpline and HermiteSpline: splines evaluated by de Boor's and Hermite's formulas.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class NurbSpline : Curve
    {
        private NurbSpline(int degree, IList<double> knots, IList<XYZ> controlPoints, IList<double> weights)
            : base(knots[degree], knots[controlPoints.Count], true)
        {
            Degree = degree;
            Knots = new DoubleArray(knots);
            CtrlPoints = controlPoints.ToList();
            Weights = new DoubleArray(weights);
        }

        public int Degree { get; }
        public DoubleArray Knots { get; }
        public IList<XYZ> CtrlPoints { get; }
        public DoubleArray Weights { get; }

        /// <summary>A clamped knot vector holds one knot per control point plus degree + 1.</summary>
        public static Curve CreateCurve(int degree, IList<double> knots, IList<XYZ> controlPoints, IList<double> weights)
        {
            if (degree < 1 || controlPoints.Count <= degree || knots.Count != controlPoints.Count + degree + 1 || weights.Count != controlPoints.Count)
                throw new ArgumentException("The degree, knots, control points and weights do not fit together.");
            return new NurbSpline(degree, knots, controlPoints, weights);
        }

        /// <summary>Each Hermite piece becomes a cubic Bézier piece; the pieces meet at triple knots.</summary>
        public static NurbSpline Create(HermiteSpline hermiteSpline)
        {
            var p = hermiteSpline.ControlPoints;
            var t = hermiteSpline.Tangents;
            var points = new List<XYZ> { p[0] };
            var knots = new List<double> { 0, 0, 0, 0 };
            for (int i = 1; i < p.Count; i++)
            {
                points.Add(p[i - 1] + t[i - 1] / 3);
                points.Add(p[i] - t[i] / 3);
                points.Add(p[i]);
                knots.AddRange(Enumerable.Repeat((double)i, i == p.Count - 1 ? 4 : 3));
            }
            return new NurbSpline(3, knots, points, Enumerable.Repeat(1.0, points.Count).ToList());
        }

        internal override XYZ PointAt(double u)
        {
            var t = Knots.ToList();
            int p = Degree, n = CtrlPoints.Count;
            int k = p;
            while (k < n - 1 && u >= t[k + 1]) k++;
            // de Boor's algorithm on homogeneous points (x·w, y·w, z·w, w).
            var d = Enumerable.Range(0, p + 1).Select(j =>
            {
                double w = Weights[j + k - p];
                XYZ c = CtrlPoints[j + k - p];
                return new[] { c.X * w, c.Y * w, c.Z * w, w };
            }).ToArray();
            for (int r = 1; r <= p; r++)
                for (int j = p; j >= r; j--)
                {
                    double span = t[j + 1 + k - r] - t[j + k - p];
                    double alpha = span == 0 ? 0 : (u - t[j + k - p]) / span;
                    d[j] = Enumerable.Range(0, 4).Select(i => (1 - alpha) * d[j - 1][i] + alpha * d[j][i]).ToArray();
                }
            return new XYZ(d[p][0] / d[p][3], d[p][1] / d[p][3], d[p][2] / d[p][3]);
        }

        public override Curve CreateTransformed(Transform transform) =>
            new NurbSpline(Degree, Knots.ToList(), CtrlPoints.Select(transform.OfPoint).ToList(), Weights.ToList());
    }

    public class HermiteSpline : Curve
    {
        private HermiteSpline(IList<XYZ> points, IList<XYZ> tangents) : base(0, points.Count - 1, true)
        {
            ControlPoints = points;
            Tangents = tangents;
        }

        public IList<XYZ> ControlPoints { get; }
        /// <summary>The tangent at each control point, per unit of parameter.</summary>
        public IList<XYZ> Tangents { get; }

        internal override int Pieces => 16 * (ControlPoints.Count - 1);

        /// <summary>Tangents are central differences; a periodic spline closes back to its first point.</summary>
        public static HermiteSpline Create(IList<XYZ> controlPoints, bool periodic)
        {
            if (controlPoints.Count < 2) throw new ArgumentException("A spline needs at least two points.");
            var points = controlPoints.ToList();
            if (periodic) points.Add(points[0]);
            int n = points.Count;
            var tangents = Enumerable.Range(0, n).Select(i =>
                periodic ? (points[i == n - 1 ? 1 : i + 1] - points[i == 0 ? n - 2 : i - 1]) / 2
                : i == 0 ? points[1] - points[0]
                : i == n - 1 ? points[n - 1] - points[n - 2]
                : (points[i + 1] - points[i - 1]) / 2).ToList();
            return new HermiteSpline(points, tangents);
        }

        internal override XYZ PointAt(double u)
        {
            int i = Math.Max(0, Math.Min(ControlPoints.Count - 2, (int)Math.Floor(u)));
            double s = u - i, s2 = s * s, s3 = s2 * s;
            return ControlPoints[i] * (2 * s3 - 3 * s2 + 1) + Tangents[i] * (s3 - 2 * s2 + s)
                + ControlPoints[i + 1] * (3 * s2 - 2 * s3) + Tangents[i + 1] * (s3 - s2);
        }

        public override Curve CreateTransformed(Transform transform) =>
            new HermiteSpline(ControlPoints.Select(transform.OfPoint).ToList(), Tangents.Select(transform.OfVector).ToList());
    }

    /// <summary>A helix; the stand-in makes none, and the converters only test a curve for the type.</summary>
    public abstract class CylindricalHelix : Curve
    {
        private CylindricalHelix() : base(0, 0, true) { }
    }

    public class PolyLine : GeometryObject
    {
        private readonly List<XYZ> coordinates;

        private PolyLine(IEnumerable<XYZ> coordinates) { this.coordinates = coordinates.ToList(); }

        public static PolyLine Create(IList<XYZ> coordinates) => new PolyLine(coordinates);
        public IList<XYZ> GetCoordinates() => coordinates.ToList();
    }
}
