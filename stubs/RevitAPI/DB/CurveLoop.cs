// Stand-in for Revit's CurveLoop: a chain of bound curves, each starting where the previous one ends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CurveLoop : IEnumerable<Curve>
    {
        /// <summary>Ends closer than this count as joined (the gap the camera planner treats as closed, 0.00078 m, in feet).</summary>
        internal const double JoinTolerance = 0.000780368637062501 / 0.3048;

        private readonly List<Curve> curves = new List<Curve>();

        public static CurveLoop Create(IList<Curve> curves)
        {
            var loop = new CurveLoop();
            foreach (var curve in curves) loop.Append(curve);
            return loop;
        }

        public void Append(Curve curve)
        {
            if (!curve.IsBound) throw new ArgumentException("Only bound curves can join a loop.");
            if (curves.Count > 0 && curves[curves.Count - 1].GetEndPoint(1).DistanceTo(curve.GetEndPoint(0)) > JoinTolerance)
                throw new ArgumentException("The curve does not start where the loop ends.");
            curves.Add(curve);
        }

        public int NumberOfCurves() => curves.Count;

        public bool IsOpen() => curves.Count == 0 || curves[curves.Count - 1].GetEndPoint(1).DistanceTo(curves[0].GetEndPoint(0)) > JoinTolerance;

        /// <summary>True when the loop winds counterclockwise seen from the tip of the normal.</summary>
        public bool IsCounterclockwise(XYZ normal) => Polygon.Normal(Points()).DotProduct(normal) > 0;

        internal List<XYZ> Points() => curves.SelectMany(c => c.Tessellate().SkipLast(1)).ToList();

        public IEnumerator<Curve> GetEnumerator() => curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Plain polygon sums shared by loops, faces and solids.</summary>
    internal static class Polygon
    {
        /// <summary>Newell's vector: its direction is the polygon's normal and its length twice the area.</summary>
        internal static XYZ Normal(IList<XYZ> points)
        {
            double x = 0, y = 0, z = 0;
            for (int i = 0; i < points.Count; i++)
            {
                XYZ a = points[i], b = points[(i + 1) % points.Count];
                x += (a.Y - b.Y) * (a.Z + b.Z);
                y += (a.Z - b.Z) * (a.X + b.X);
                z += (a.X - b.X) * (a.Y + b.Y);
            }
            return new XYZ(x, y, z);
        }

        /// <summary>Drops points that repeat the one before them, and a last point that repeats the first.</summary>
        internal static List<XYZ> Distinct(IEnumerable<XYZ> points)
        {
            var list = new List<XYZ>();
            foreach (var p in points)
                if (list.Count == 0 || !list[list.Count - 1].IsAlmostEqualTo(p)) list.Add(p);
            if (list.Count > 1 && list[0].IsAlmostEqualTo(list[list.Count - 1])) list.RemoveAt(list.Count - 1);
            return list;
        }

        internal static List<XYZ> Oriented(IList<XYZ> points, XYZ normal, bool counterclockwise)
        {
            var list = points.ToList();
            if (Normal(list).DotProduct(normal) > 0 != counterclockwise) list.Reverse();
            return list;
        }
    }
}
