// Stand-in for Revit's GeometryCreationUtilities, SolidUtils and BooleanOperationsUtils, working on prisms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static class GeometryCreationUtilities
    {
        /// <summary>Sweeps closed profile loops (outer loop first) along a direction; curved edges are tessellated.</summary>
        public static Solid CreateExtrusionGeometry(IList<CurveLoop> profileLoops, XYZ extrusionDir, double extrusionDist)
        {
            if (profileLoops.Count == 0 || profileLoops.Any(l => l.IsOpen())) throw new ArgumentException("The profile needs closed loops.");
            if (extrusionDist <= 0) throw new ArgumentException("The extrusion distance must be positive.");
            return new Solid(profileLoops.Select(l => l.Points()), extrusionDir.Normalize() * extrusionDist);
        }
    }

    public static class SolidUtils
    {
        public static Solid CreateTransformed(Solid solid, Transform transform) =>
            new Solid(solid.Profile.Select(loop => loop.Select(transform.OfPoint).ToList()), transform.OfVector(solid.Extrusion));
    }

    public static class BooleanOperationsUtils
    {
        /// <summary>
        /// Keeps the part of the solid on the side the plane's normal points to; null when nothing is left.
        /// A prism that the plane splits must be cut square to its sweep, the one cut a prism can take and stay one.
        /// </summary>
        public static Solid CutWithHalfSpace(Solid solid, Plane plane)
        {
            var distances = solid.Vertices.Select(plane.SignedDistanceTo).ToList();
            if (distances.All(d => d >= -1e-9)) return SolidUtils.CreateTransformed(solid, Transform.Identity);
            if (distances.All(d => d <= 1e-9)) return null;
            XYZ n = plane.Normal;
            var baseDistances = solid.Profile.SelectMany(l => l).Select(plane.SignedDistanceTo).ToList();
            double d0 = baseDistances[0];
            if (Math.Abs(Math.Abs(solid.Extrusion.Normalize().DotProduct(n)) - 1) > 1e-9 || baseDistances.Any(d => Math.Abs(d - d0) > 1e-9))
                throw new InvalidOperationException("Only a cut square to the prism's sweep is supported.");
            double d1 = d0 + solid.Extrusion.DotProduct(n);
            double low = Math.Max(Math.Min(d0, d1), 0), high = Math.Max(d0, d1);
            return new Solid(solid.Profile.Select(loop => loop.Select(p => p + n * (low - d0)).ToList()), n * (high - low));
        }
    }
}
