/*
 * Extension methods that test whether two shapes sit close enough to connect and measure the
 * smallest gap between their profile curves. MinimumDistance first calls IsCloseTo and only
 * measures when that check passes. IsCloseTo requires parallel frame axes and a centre-to-plane
 * offset within the combined half thicknesses. When a connection length is given, it also compares
 * in-plane centre spacing against footprint extents from GetFootprintExtent. The remaining helpers
 * gather topology or assembly items into groups or lists, logging and returning null or an empty
 * list on missing input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Proximity
{
    public static class GeometryExtensions
    {
        /// <summary>
        /// Returns NaN when either shape is null or the shapes are not close; tolerance becomes
        /// IsCloseTo's lengthTolerance and planeTolerance its parallel tolerance.
        /// </summary>
        public static double MinimumDistance(this Parts.Shape partA, Parts.Shape partB, double connectionLength = double.NaN, double planeTolerance = Geometry.Tolerances.SmallTolerance, double tolerance = Geometry.Tolerances.SmallTolerance)
        {
            if (partA == null || partB == null)
            {
                Logging.Logger.Error(Resources.StringCache.GetText470());
                return double.NaN;
            }

            if (!partA.IsCloseTo(partB, connectionLength, tolerance, planeTolerance))
            {
                Logging.Logger.Warn(Resources.StringCache.GetText471());
                return double.NaN;
            }

            // Starts at double.MaxValue, so if either profile has no curves the method returns
            // double.MaxValue rather than NaN.
            double distance = double.MaxValue;

            Geometry.Point2D centerA = partA.Frame.Origin;

            // Plane through A's origin along its Z axis; B's curves are flattened onto it so both
            // curve sets lie in one plane before measuring.
            Geometry.Plane2 planeA = new Geometry.Plane2()
            {
                Origin = centerA,
                Normal = partA.Frame.ZAxis
            };

            Geometry.Context worldFrame = new Geometry.Context();

            // Each profile curve is re-expressed between its part's Frame and a new default
            // Context.
            List<Geometry.Curve2> curvesA = partA.Profile.Curves.Select(x => Geometry.Operations.CurveOps.ChangeFrame<Geometry.Curve2>(x, worldFrame, partA.Frame)).ToList();
            List<Geometry.Curve2> curvesB = partB.Profile.Curves.Select(x => Geometry.Operations.CurveOps.Project(Geometry.Operations.CurveOps.ChangeFrame<Geometry.Curve2>(x, worldFrame, partB.Frame), planeA)).ToList();

            foreach (var a in curvesA)
            {
                foreach (var b in curvesB)
                {
                    // Every pair of A and B curves is compared, so the cost grows with the product
                    // of the two curve counts; the fixed SmallTolerance is used here, not the
                    // tolerance parameter.
                    double d = Geometry.Operations.Converter.Distance(a, b, Geometry.Tolerances.SmallTolerance);
                    distance = Math.Min(distance, d);
                }
            }

            return distance;
        }


        /// <summary>
        /// Flattens every edge curve of every face into one group; a null loop or null Faces passes
        /// null to CreateGroup.
        /// </summary>
        public static Geometry.GeometryGroup ToSegmentSet(this Topology.Loop b) 
            => Geometry.Operations.Builder.CreateGroup(b?.Faces?.SelectMany(x => x?.Edges)?.Select(x => x?.Curve));

        public static Geometry.GeometryGroup ToPointSet(this Topology.Chain b) 
            => Geometry.Operations.Builder.CreateGroup(b?.Nodes?.Select(x => x?.Point));

        /// <summary>
        /// This returns null, after logging, when the shape or its Frame is missing.
        /// </summary>
        public static Geometry.Point2D GetOrigin(this Parts.Shape b) 
        {
            if (b == null)
            {
                Logging.Logger.Error(Resources.StringCache.GetText472());
                return null;
            }
            if (b.Frame == null)
            {
                Logging.Logger.Error(Resources.StringCache.GetText473());
                return null;
            }

            return b.Frame.Origin;
        }

        /// <summary>
        /// Both overloads accept any pair without inspecting their arguments.
        /// </summary>
        public static bool IsCompatible(this Assemblies.Layer b, Assemblies.Layer c) 
            => true;

        public static bool IsCompatible(this Parts.Shape b, Parts.Shape c) 
            => true;

        public static bool IsCloseTo(this Parts.Shape b, Parts.Shape c, double connectionLength = double.NaN, double lengthTolerance = Geometry.Tolerances.SmallTolerance, double tolerance = Geometry.Tolerances.SmallTolerance)
        {
            if (b == null || c == null)
            {
                Logging.Logger.Error(Resources.StringCache.GetText474());
                return false;
            }

            //Plane match
            if (Geometry.Operations.Converter.ParallelSign(b.Frame.ZAxis, c.Frame.ZAxis, tolerance) == 0)
                return false;

            //Extent match
            Geometry.Point2D bCenter = b.Frame.Origin;
            Geometry.Point2D cCenter = c.Frame.Origin;
            Geometry.Plane2 cPlane = new Geometry.Plane2()
            {
                Origin = cCenter,
                Normal = c.Frame.ZAxis
            };

            //Distance from b center to c plane
            double bToCCenterDist = Geometry.Operations.Converter.Distance(bCenter, cPlane);

            double bcExtentDist = b.Thickness / 2 + c.Thickness / 2;

            // The centre of b may lie off c's plane by at most half of each shape's Thickness summed,
            // plus lengthTolerance. For example, Thickness values of 4 and 2 give a limit of 3 plus the
            // tolerance.
            if (bToCCenterDist > bcExtentDist + lengthTolerance)
                return false;

            //If connection distance is provided, check it against the footprint extents
            if (!double.IsNaN(connectionLength))
            {
                double bExtent = b.GetFootprintExtent();
                double cExtent = c.GetFootprintExtent();

                // A profile other than a circle or ellipse has no extent, so the shapes count as
                // close.
                if (double.IsNaN(bExtent)||  double.IsNaN(cExtent)) 
                    return true;
                
                // Projecting b's centre onto c's plane makes the next distance an in-plane
                // spacing, ignoring the offset already checked.
                Geometry.Point2D c2b = Geometry.Operations.CurveOps.Project(bCenter, cPlane);

                // For example, connectionLength 10 with extents 4 and 6 allows a spacing of 10 + 2
                // + 3 = 15 plus the tolerance.
                double distance = connectionLength + (bExtent / 2 + cExtent / 2) + lengthTolerance;
                double centerToCenterDistance = Geometry.Operations.Converter.Distance(cCenter, c2b);
                    
                if(distance < centerToCenterDistance)
                    return false;
            }

            return true;
        }

        private static double GetFootprintExtent(this Parts.Shape b)
        {
            if (b.Profile is Profiles.Circle circle)
                return circle.Radius;

            // The ellipse extent is the hypotenuse of its two values, so values 3 and 4 give 5.
            if (b.Profile is Profiles.Ellipse2 ellipse)
                return Math.Sqrt(Math.Pow(ellipse.Value1, 2) + Math.Pow(ellipse.Value2, 2));

            return double.NaN;
        }

        public static List<Geometry.IPathMarker> ToItemList(this Assemblies.Layer b)
        {
            if (b == null)
            {
                Logging.Logger.Error(Resources.StringCache.GetText475());
                return new List<Geometry.IPathMarker>();
            }

            // Null markers are dropped before casting, so the list holds only non-null items.
            return Geometry.Operations.Converter.WithoutNulls(b.PathMarkers).Cast<Geometry.IPathMarker>().ToList();
        }

        public static List<Geometry.IPathMarker> ToItemList(this Assemblies.Assembly2 b)
        {
            if (b == null)
            {
                Logging.Logger.Error(Resources.StringCache.GetText476());
                return new List<Geometry.IPathMarker>();
            }

            return Geometry.Operations.Converter.WithoutNulls(b.PathMarkers).Cast<Geometry.IPathMarker>().ToList();
        }
    }
}
