using App.Sailing;
using Geometry;
using Resources;
using System.Collections.Generic;
using System.Linq;
using Logging;
using Geometry.Operations;
using Display;
using Profiles;
using Assemblies;
using Regions;
using Markers;
using Solids;

namespace Descriptions
{
    public static partial class DescriptionExtensions
    {
        
        /// <summary>
        /// The dynamic cast picks the Describe overload from the runtime type rather than the
        /// declared type. A null argument gets its own text and never reaches dispatch.
        /// </summary>
        public static string ToDisplayText (this DisplayItem ad)
        {
            if (ad == null) return StringCache.aNX();
            return Describe((dynamic)ad);
        }
        public static string ToDisplayText (this DisplayElement ad)
        {
            if (ad == null) return StringCache.aNO();
            return Describe((dynamic)ad);
        }
        public static string ToDisplayText (this DisplayNode ad)
        {
            if (ad == null) return StringCache.anB();
            return Describe((dynamic)ad);
        }
        private static string EmptyText (BindingContext ad) => StringCache.GetText100();
        private static string RecordName (ItemRecord ad)
        {
            if (ad == null) return StringCache.anq();
            if (string.IsNullOrEmpty(ad.ShownName)) return StringCache.anR();
            return ad.ShownName;
        }
        private static string ReportRecordText (this ReportRecord ad) => string.Format(StringCache.anr(), ad.Price) + string.Format(StringCache.anS(), ad.Cost) + string.Format(StringCache.ans(), ad.Discount) + string.Format(StringCache.anT(), ad.Tax) + string.Format(StringCache.ant(), ad.Total);
        private static string SummaryRecordText (this SummaryRecord ad) => StringCache.anU() + ad.FirstPoint.PointText() + StringCache.GetText326() + string.Format(StringCache.anS(), ad.Cost) + StringCache.anu() + ad.SecondPoint.PointText() + StringCache.anV() + ad.ThirdPoint.PointText() + StringCache.GetText610() + string.Format(StringCache.ant(), ad.Total);
        private static string PointText (this Angle ad)
        {
            if (ad == null) return null;
            return string.Format(StringCache.anv(), ad.X, ad.Y, ad.Z);
        }
        private static string ShapeKindText (this ShapeKind ad)
        {
            switch (ad)
            {
                case ShapeKind.wz:
                return StringCache.anW();
                case ShapeKind.XA:
                return StringCache.GetText557();
                case ShapeKind.Xa:
                return StringCache.anw();
                case ShapeKind.XB:
                return StringCache.anX();
                case ShapeKind.Xb:
                return StringCache.anx();
                case ShapeKind.XC:
                return StringCache.anY();
                case ShapeKind.Xc:
                return StringCache.any();
                case ShapeKind.XD:
                return StringCache.aAo();
                case ShapeKind.Xd:
                return StringCache.anZ();
                case ShapeKind.XE:
                return StringCache.anz();
                case ShapeKind.Xe:
                return StringCache.aOA();
                case ShapeKind.XF:
                return StringCache.aOa();
                case ShapeKind.Xf:
                return StringCache.aAM();
                case ShapeKind.XG:
                return StringCache.aOB();
                default:
                return StringCache.GetText171();
            }
        }
        private static string ValueRecordText (this ValueRecord ad)
        {
            if (ad == null) return StringCache.anN();
            // The checks run in this order, and any other ValueRecord falls back to its runtime
            // type name.
            if ((object)ad is ChartAnimation animation) return animation.CodeLabelText();
            if ((object)ad is ShipProfile ship) return ship.NameLabelText();
            if ((object)ad is BoatProfile boat) return boat.RangeLabelText();
            if ((object)ad is ChartStyle style) return style.ValueLabelText();
            return ad.TypeNameText();
        }
        private static string CodeLabelText (this ChartAnimation ad)
        {
            if (ad == null) return StringCache.anN();
            return StringCache.XX();
        }
        private static string NameLabelText (this ShipProfile ad)
        {
            if (ad == null) return StringCache.anN();
            return StringCache.aOb();
        }
        private static string RangeLabelText (this BoatProfile ad)
        {
            if (ad == null) return StringCache.anN();
            return StringCache.aOC();
        }
        private static string ValueLabelText (this ChartStyle ad)
        {
            if (ad == null) return StringCache.anN();
            return StringCache.aOc();
        }
        private static string TypeNameText (this ValueRecord ad)
        {
            if (ad == null) return StringCache.anN();
            return ad.GetType().Name;
        }
        public static string DescribedName (this Describable ad)
        {
            if (ad == null) return StringCache.anB();
            string ae = StringCache.GetText100();
            // A name is only taken from IValueSet. An empty or whitespace name falls through to
            // the dynamic description.
            if ((object)ad is IValueSet) ae = ((object)ad as IValueSet).ShownName;
            if (string.IsNullOrWhiteSpace(ae)) return DescribeDynamic(ad);
            return ae;
        }
        public static string DisplayName (this DisplayElement ad)
        {
            // When ad is null, ad?.ShownName is null, so this branch runs and ToDisplayText returns the
            // text for null.
            if (string.IsNullOrWhiteSpace(ad?.ShownName)) return ad.ToDisplayText();
            return ad.ShownName;
        }
        public static List<Point2D> DivideSection (this Section ad, int ae, double af = 0, double ag = 0)
        {
            if (IsMissing(ad, StringCache.GetText100(), StringCache.aOD())) return null;
            // A count below 1 is logged and raised to 1, so a result is never empty: it always
            // holds at least the start and end points.
            if (ae < 1)
            {
                Logger.TraceWarning(StringCache.aOd());
                ae = 1;
            }
            Point2D ah;
            Angle ai;
            // With no offsets, the points run from the section's start to its end in ae equal
            // steps.
            if (af == 0 && ag == 0)
            {
                ah = ad.Start.Position;
                ai = SectionAxis(ad, false) / ae;
            }
            else
            {
                // With offsets, the step is first scaled to one unit of measured length, so af and
                // ag count in those units. For example, with a length of 10, af = 1, ag = 2 and ae
                // = 7, the points sit at 1, 2, …, 8 along the section, leaving 2 units clear at
                // the far end.
                double aj = Measure.SectionLength(ad);
                ai = SectionAxis(ad, false) / aj;
                ah = ad.Start.Position + ai* af;
                // This must come after ah is set, because ah uses the per-unit step, not the final
                // one.
                ai *= (aj - ag - af) / ae;
            }
            List<Point2D> ak = new List<Point2D>();
            // The loop runs from 0 to ae inclusive, so it always returns ae + 1 points, both ends
            // included.
            for (int al=0; al <= ae; al++) ak.Add(ah + ai* (double)al);
            return ak;
        }
        public static List<Curve2> ModelCurves (this Model.Model ad)
        {
            if (IsMissing(ad, StringCache.GetText100(), StringCache.GetCachedString1146())) return null;
            // A model without Path gives an empty list, not null. Null is returned only when the
            // guard at the top returns early.
            if (ad.Path != null) return Converter.GetCurveList(ad.Path);
            return new List<Curve2>();
        }
        public static IEnumerable<Curve2> CurvesOf (this Container ad)
        {
            // Polygons and Models have their own curve builders. Any other container is logged
            // with its full type name and gets an empty list.
            if (IsMissing(ad, StringCache.GetText100(), nameof(CurvesOf))) return null;
            if ((object)ad is Polygon polygon) return polygon.PolygonCurves();
            if ((object)ad is Model.Model model) return model.ModelCurves();
            return ad.FallbackCurves();
        }
        private static IEnumerable<Curve2> PolygonCurves (this Polygon ad) => Measure.OutlineEdges((Solid)ad, true);
        private static IEnumerable<Curve2> FallbackCurves (this Container ad)
        {
            Logger.TraceWarning(StringCache.aOE() + ad.GetType().FullName);
            return new List<Curve2>();
        }
        public static double[] MeasurementValues (this Measurements ad)
        {
            // The six values keep this fixed field order. MeasurementFlags uses the same
            // positions, with each flag true where the matching kind is ShapeKind.XA.
            if (!IsMissing(ad, StringCache.GetText100(), StringCache.aOe())) return new double[]{ad.Value1, ad.Value2, ad.Value3, ad.Value4, ad.Value5, ad.Value6};
            return null;
        }
        public static List<Body> PairBodies (this Pair ad)
        {
            if (!IsMissing(ad, StringCache.aLC(), StringCache.GetText100())) return new List<Body>{(Body)ad.First, (Body)ad.Second};
            return null;
        }
        public static List<Shape> SectionFaces (this Section ad, bool ae = false)
        {
            if (IsMissing(ad, StringCache.GetText100(), StringCache.aOF())) return null;
            // A section whose CrossSection is missing or is not a Wrapper gives an empty list.
            if (ad.CrossSection == null || !((object)ad.CrossSection is Wrapper)) return new List<Shape>();
            List<Curve2> af = ((Wrapper)(object)ad.CrossSection).Profile.Curves.ToList();
            Angle ag = SectionAxis(ad, false);
            Matrix4 ah = ProfilePlacement(ad);
            // When ae is true, the result is a single box-shaped mesh enclosing all the curves,
            // not one face per path.
            if (ae) return BuildMeshFaces(af, ah, ag);
            return BuildFaces(af, ah, ag);
        }
        private static List<Shape> BuildFaces (List<Curve2> ad, Matrix4 ae, Angle af)
        {
            List<Shape> ag = new List<Shape>();
            // Curves are grouped into composite paths with a tolerance of 0.000001. Each path
            // becomes one PathNode that shares the same normal af.
            List<CompositePath> ah = PointSequence.JoinIntoPaths(ad, 0.000001);
            for (int ai=0; ai < ah.Count; ai++)
            {
                Curve2 aj = ah[ai];
                aj = CurveOps.Transform(aj, ae);
                ag.Add(new PathNode() {Segment = aj, Normal = af });
            }
            return ag;
        }
        private static List<Shape> BuildMeshFaces (List<Curve2> ad, Matrix4 ae, Angle af)
        {
            // The box is the union of every curve's bounds. First() throws if the list is empty;
            // SectionFaces only calls this after taking curves from a Wrapper.
            BoundingBox ag = Converter.Bounds(ad.First());
            for (int ah=1; ah < ad.Count; ah++) ag += Converter.Bounds(ad[ah]);
            // The four corners go around the box in order: min/min, min/max, max/max, max/min. The
            // quad indices below depend on this order.
            List<Point2D> ai = new List<Point2D>();
            ai.Add(new Point2D (){X = ag.Min.X, Y = ag.Min.Y });
            ai.Add(new Point2D (){X = ag.Min.X, Y = ag.Max.Y });
            ai.Add(new Point2D (){X = ag.Max.X, Y = ag.Max.Y });
            ai.Add(new Point2D (){X = ag.Max.X, Y = ag.Min.Y });
            // The corners are transformed by ae before the top copies are added, so the shift by
            // af is applied after the transform.
            for (int aj=0; aj < ai.Count; aj++) ai[aj] = CurveOps.Transform(ai[aj], ae);
            // Indices 4 to 7 repeat corners 0 to 3 moved by af, so corner k on top matches corner
            // k + 4.
            for (int ak = 0; ak < 4; ak++) ai.Add( ai[ak] + af);
            Mesh al = new Mesh (){Vertices = ai };
            // The quads are the base, four sides (each pairs an edge k, k+1 with its shifted
            // copy), then the top. The side quads go 0-1-5-4 and so on, so each one stays a loop
            // rather than crossing itself.
            al.Quads.Add(new IndexQuad (){FirstIndex = 0, SecondIndex = 1, ThirdIndex = 2, FourthIndex = 3 });
            al.Quads.Add(new IndexQuad (){FirstIndex = 0, SecondIndex = 1, ThirdIndex = 5, FourthIndex = 4 });
            al.Quads.Add(new IndexQuad (){FirstIndex = 1, SecondIndex = 2, ThirdIndex = 6, FourthIndex = 5 });
            al.Quads.Add(new IndexQuad (){FirstIndex = 2, SecondIndex = 3, ThirdIndex = 7, FourthIndex = 6 });
            al.Quads.Add(new IndexQuad (){FirstIndex = 3, SecondIndex = 0, ThirdIndex = 4, FourthIndex = 7 });
            al.Quads.Add(new IndexQuad (){FirstIndex = 4, SecondIndex = 5, ThirdIndex = 6, FourthIndex = 7 });
            return new List<Shape>{al};
        }
        public static bool[] MeasurementFlags (this Measurements ad)
        {
            if (!IsMissing(ad, StringCache.GetText100(), StringCache.aOf())) return new bool[]
            {
                ad.Kind1 == ShapeKind.XA,
                ad.Kind2 == ShapeKind.XA,
                ad.Kind3 == ShapeKind.XA,
                ad.Kind4 == ShapeKind.XA,
                ad.Kind5 == ShapeKind.XA,
                ad.Kind6 == ShapeKind.XA
            };
            return null;
        }
        public static Shape WrapperShape (this Wrapper ad)
        {
            // A missing wrapper, Profile or curve list gives an empty group, never null.
            if (ad?.Profile?.Curves == null) return new GeometryGroup();
            return new GeometryGroup() {Children = ad.Profile.Curves.ToList<Shape>()};
        }
        public static Shape PlaneShape (this Plane2 ad)
        {
            List<Shape> ae = new List<Shape>();
            // Lines run from Center's point to each vertex point. Null vertices or points are
            // skipped, and if there is no centre point the group is empty.
            if (ad?.Vertices != null)
            {
                if (ad?.Center?.Position != (Point2D)null)
                {
                    foreach (Vertex af in ad.Vertices)
                    {
                        if (af?.Position != (Point2D)null)
                        {
                            LineSegment ag = new LineSegment() {Start = ad.Center.Position, End = af.Position};
                            ae.Add(ag);
                        }
                    }
                }
            }
            return new GeometryGroup() {Children = ae};
        }
        public static Shape PairShape (this Pair ad)
        {
            if (!IsMissing(ad, StringCache.GetText679(), StringCache.GetText100())) return new LineSegment() {Start = ad.First.Position, End = ad.Second.Position};
            return null;
        }
        public static Shape AssemblyShape (this Assembly2 ad)
        {
            List<Shape> ae = new List<Shape>{SpecShapes.ProfileShape((Spec)ad.MainItem)};
            // Each pair adds its own line segment after the shape built from MainItem.
            ae.AddRange(ad.Pairs.Select(pair => pair.PairShape()));
            return Builder.CreateGroup(ae);
        }
        public static Shape BoundsShape (this Bounds ad) => Builder.CreateGroup(new List<Shape> {new PlanarFaceData (ad.First.FirstOutline, null), new PlanarFaceData (ad.Second.SecondOutline, null)});
        public static Shape ItemShape (this DisplayItem ad)
        {
            if (IsMissing(ad, StringCache.GetText100(), nameof(ItemShape))) return null;
            if ((object)ad is Wrapper wrapper) return wrapper.WrapperShape();
            if ((object)ad is Pair pair) return pair.PairShape();
            if ((object)ad is Assembly2 assembly) return assembly.AssemblyShape();
            if ((object)ad is Plane2 plane) return plane.PlaneShape();
            if ((object)ad is Bounds bounds) return bounds.BoundsShape();
            // Types not matched above give null.
            return ((object)ad).ObjectShape();
        }
        private static Shape ObjectShape (this object ad) => null;
        public static Shape SmallestFacet (this Section ad, bool ae = true)
        {
            if (IsMissing(ad, StringCache.GetText100(), StringCache.GetText681())) return null;
            IEnumerable<Shape> af = ad.SectionFaces();
            // The facets are ordered by FacetSize and the first is taken, or null if the section
            // yields no PathNode.
            PathNode ag = af.OfType<PathNode>().OrderBy(FacetSize).FirstOrDefault();
            // When ae is false, every face is returned in a group, not just the smallest one.
            if (ae) return ag;
            return new GeometryGroup() {Children = af.ToList()};
        }
    }
}
