// Stand-in for Revit's GeometryObject and Curve: a parametric curve over a parameter range, sampled for lengths and tessellation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class GeometryObject
    {
    }

    public abstract class Curve : GeometryObject
    {
        private readonly double startParameter;
        private readonly double endParameter;

        protected Curve(double startParameter, double endParameter, bool isBound)
        {
            this.startParameter = startParameter;
            this.endParameter = endParameter;
            IsBound = isBound;
        }

        public bool IsBound { get; }

        /// <summary>The point at a raw (not normalized) parameter.</summary>
        internal abstract XYZ PointAt(double parameter);

        /// <summary>How many straight pieces Tessellate uses over the whole range.</summary>
        internal virtual int Pieces => 64;

        public double GetEndParameter(int index) => index == 0 ? startParameter : endParameter;

        public XYZ GetEndPoint(int index)
        {
            if (!IsBound) throw new InvalidOperationException("An unbound curve has no end points.");
            return PointAt(GetEndParameter(index));
        }

        public virtual IList<XYZ> Tessellate()
        {
            int n = Math.Max(1, Pieces);
            return Enumerable.Range(0, n + 1).Select(i => PointAt(startParameter + (endParameter - startParameter) * i / n)).ToList();
        }

        public abstract Curve CreateTransformed(Transform transform);

        /// <summary>
        /// Equal when both curves run through the same points, Overlap when they share a stretch of
        /// positive length, otherwise Disjoint: a single shared point (a touch or a crossing) is not an overlap.
        /// </summary>
        public SetComparisonResult Intersect(Curve curve)
        {
            var mine = Tessellate();
            var theirs = curve.Tessellate();
            bool Same(IList<XYZ> a, IList<XYZ> b) => a.Count == b.Count && a.Zip(b, (p, q) => p.IsAlmostEqualTo(q, 1e-6)).All(x => x);
            if (Same(mine, theirs) || Same(mine, theirs.Reverse().ToList())) return SetComparisonResult.Equal;
            for (int i = 1; i < mine.Count; i++)
                for (int j = 1; j < theirs.Count; j++)
                    if (SharedLength(mine[i - 1], mine[i], theirs[j - 1], theirs[j]) > 1e-6) return SetComparisonResult.Overlap;
            return SetComparisonResult.Disjoint;
        }

        private static double SharedLength(XYZ a0, XYZ a1, XYZ b0, XYZ b1)
        {
            double length = a0.DistanceTo(a1);
            if (length <= 1e-9) return 0;
            XYZ d = (a1 - a0) / length;
            if (d.CrossProduct(b0 - a0).GetLength() > 1e-6 || d.CrossProduct(b1 - a0).GetLength() > 1e-6) return 0;
            double t0 = (b0 - a0).DotProduct(d), t1 = (b1 - a0).DotProduct(d);
            return Math.Min(length, Math.Max(t0, t1)) - Math.Max(0, Math.Min(t0, t1));
        }
    }

    public enum SetComparisonResult
    {
        Overlap,
        Disjoint,
        Equal,
    }
}
