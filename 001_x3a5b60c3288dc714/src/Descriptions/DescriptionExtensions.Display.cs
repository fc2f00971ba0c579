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
        public static string ToDisplayText (this DisplayItem item)
        {
            if (item == null) return StringCache.aNX();
            return Describe((dynamic)item);
        }
        public static string ToDisplayText (this DisplayElement element)
        {
            if (element == null) return StringCache.aNO();
            return Describe((dynamic)element);
        }
        public static string ToDisplayText (this DisplayNode node)
        {
            if (node == null) return StringCache.anB();
            return Describe((dynamic)node);
        }
        private static string EmptyText (BindingContext context) => StringCache.GetText100();
        private static string RecordName (ItemRecord record)
        {
            if (record == null) return StringCache.anq();
            if (string.IsNullOrEmpty(record.ShownName)) return StringCache.anR();
            return record.ShownName;
        }
        private static string ReportRecordText (this ReportRecord record) => string.Format(StringCache.anr(), record.Price) + string.Format(StringCache.anS(), record.Cost) + string.Format(StringCache.ans(), record.Discount) + string.Format(StringCache.anT(), record.Tax) + string.Format(StringCache.ant(), record.Total);
        private static string SummaryRecordText (this SummaryRecord record) => StringCache.anU() + record.FirstPoint.PointText() + StringCache.GetText326() + string.Format(StringCache.anS(), record.Cost) + StringCache.anu() + record.SecondPoint.PointText() + StringCache.anV() + record.ThirdPoint.PointText() + StringCache.GetText610() + string.Format(StringCache.ant(), record.Total);
        private static string PointText (this Vector vector)
        {
            if (vector == null) return null;
            return string.Format(StringCache.anv(), vector.X, vector.Y, vector.Z);
        }
        private static string ShapeKindText (this ShapeKind kind)
        {
            switch (kind)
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
        private static string ValueRecordText (this ValueRecord record)
        {
            if (record == null) return StringCache.anN();
            // The checks run in this order, and any other ValueRecord falls back to its runtime
            // type name.
            if (record is ChartAnimation animation) return animation.CodeLabelText();
            if (record is ShipProfile ship) return ship.NameLabelText();
            if (record is BoatProfile boat) return boat.RangeLabelText();
            if (record is ChartStyle style) return style.ValueLabelText();
            return record.TypeNameText();
        }
        private static string CodeLabelText (this ChartAnimation animation)
        {
            if (animation == null) return StringCache.anN();
            return StringCache.XX();
        }
        private static string NameLabelText (this ShipProfile ship)
        {
            if (ship == null) return StringCache.anN();
            return StringCache.aOb();
        }
        private static string RangeLabelText (this BoatProfile boat)
        {
            if (boat == null) return StringCache.anN();
            return StringCache.aOC();
        }
        private static string ValueLabelText (this ChartStyle style)
        {
            if (style == null) return StringCache.anN();
            return StringCache.aOc();
        }
        private static string TypeNameText (this ValueRecord record)
        {
            if (record == null) return StringCache.anN();
            return record.GetType().Name;
        }
        public static string DescribedName (this Describable item)
        {
            if (item == null) return StringCache.anB();
            string name = StringCache.GetText100();
            // A name is only taken from IValueSet. An empty or whitespace name falls through to
            // the dynamic description.
            if (item is IValueSet) name = (item as IValueSet).ShownName;
            if (string.IsNullOrWhiteSpace(name)) return DescribeDynamic(item);
            return name;
        }
        public static string DisplayName (this DisplayElement element)
        {
            // When element is null, element?.ShownName is null, so this branch runs and ToDisplayText
            // returns the text for null.
            if (string.IsNullOrWhiteSpace(element?.ShownName)) return element.ToDisplayText();
            return element.ShownName;
        }
        public static List<Point2D> DivideSection (this Section section, int count, double startOffset = 0, double endOffset = 0)
        {
            if (IsMissing(section, StringCache.GetText100(), StringCache.aOD())) return null;
            // A count below 1 is logged and raised to 1, so a result is never empty: it always
            // holds at least the start and end points.
            if (count < 1)
            {
                Logger.Warn(StringCache.aOd());
                count = 1;
            }
            Point2D start;
            Vector step;
            // With no offsets, the points run from the section's start to its end in count equal
            // steps.
            if (startOffset == 0 && endOffset == 0)
            {
                start = section.Start.Position;
                step = SectionAxis(section, false) / count;
            }
            else
            {
                // With offsets, the step is first scaled to one unit of measured length, so
                // startOffset and endOffset count in those units. For example, with a length of 10,
                // startOffset = 1, endOffset = 2 and count = 7, the points sit at 1, 2, …, 8 along
                // the section, leaving 2 units clear at the far end.
                double length = Measure.SectionLength(section);
                step = SectionAxis(section, false) / length;
                start = section.Start.Position + step* startOffset;
                // This must come after start is set, because start uses the per-unit step, not the
                // final one.
                step *= (length - endOffset - startOffset) / count;
            }
            List<Point2D> points = new List<Point2D>();
            // The loop runs from 0 to count inclusive, so it always returns count + 1 points, both
            // ends included.
            for (int i=0; i <= count; i++) points.Add(start + step* i);
            return points;
        }
        public static List<Curve2> ModelCurves (this Model.Model model)
        {
            if (IsMissing(model, StringCache.GetText100(), StringCache.GetCachedString1146())) return null;
            // A model without Path gives an empty list, not null. Null is returned only when the
            // guard at the top returns early.
            if (model.Path != null) return Converter.GetCurveList(model.Path);
            return new List<Curve2>();
        }
        public static IEnumerable<Curve2> CurvesOf (this Container container)
        {
            // Polygons and Models have their own curve builders. Any other container is logged
            // with its full type name and gets an empty list.
            if (IsMissing(container, StringCache.GetText100(), nameof(CurvesOf))) return null;
            if (container is Polygon polygon) return polygon.PolygonCurves();
            if (container is Model.Model model) return model.ModelCurves();
            return container.FallbackCurves();
        }
        private static IEnumerable<Curve2> PolygonCurves (this Polygon polygon) => Measure.OutlineEdges(polygon, true);
        private static IEnumerable<Curve2> FallbackCurves (this Container container)
        {
            Logger.Warn(StringCache.aOE() + container.GetType().FullName);
            return new List<Curve2>();
        }
        public static double[] MeasurementValues (this Measurements measurements)
        {
            // The six values keep this fixed field order. MeasurementFlags uses the same
            // positions, with each flag true where the matching kind is ShapeKind.XA.
            if (!IsMissing(measurements, StringCache.GetText100(), StringCache.aOe())) return new double[]{measurements.Value1, measurements.Value2, measurements.Value3, measurements.Value4, measurements.Value5, measurements.Value6};
            return null;
        }
        public static List<Body> PairBodies (this Pair pair)
        {
            if (!IsMissing(pair, StringCache.aLC(), StringCache.GetText100())) return new List<Body>{(Body)pair.First, (Body)pair.Second};
            return null;
        }
        public static List<Shape> SectionFaces (this Section section, bool asBox = false)
        {
            if (IsMissing(section, StringCache.GetText100(), StringCache.aOF())) return null;
            // A section whose CrossSection is missing or is not a Wrapper gives an empty list.
            if (section.CrossSection == null || !(section.CrossSection is Wrapper)) return new List<Shape>();
            List<Curve2> curves = ((Wrapper)section.CrossSection).Profile.Curves.ToList();
            Vector axis = SectionAxis(section, false);
            Matrix4 placement = ProfilePlacement(section);
            // When asBox is true, the result is a single box-shaped mesh enclosing all the curves,
            // not one face per path.
            if (asBox) return BuildMeshFaces(curves, placement, axis);
            return BuildFaces(curves, placement, axis);
        }
        private static List<Shape> BuildFaces (List<Curve2> curves, Matrix4 placement, Vector normal)
        {
            List<Shape> faces = new List<Shape>();
            // Curves are grouped into composite paths with a tolerance of 0.000001. Each path
            // becomes one PathNode that shares the same normal.
            List<CompositePath> paths = PointSequence.JoinIntoPaths(curves, Tolerances.SmallTolerance);
            for (int i=0; i < paths.Count; i++)
            {
                Curve2 path = paths[i];
                path = CurveOps.Transform(path, placement);
                faces.Add(new PathNode() {Segment = path, Normal = normal });
            }
            return faces;
        }
        private static List<Shape> BuildMeshFaces (List<Curve2> curves, Matrix4 placement, Vector axis)
        {
            // The box is the union of every curve's bounds. First() throws if the list is empty;
            // SectionFaces only calls this after taking curves from a Wrapper.
            BoundingBox box = Converter.Bounds(curves.First());
            for (int i=1; i < curves.Count; i++) box += Converter.Bounds(curves[i]);
            // The four corners go around the box in order: min/min, min/max, max/max, max/min. The
            // quad indices below depend on this order.
            List<Point2D> corners = new List<Point2D>();
            corners.Add(new Point2D (){X = box.Min.X, Y = box.Min.Y });
            corners.Add(new Point2D (){X = box.Min.X, Y = box.Max.Y });
            corners.Add(new Point2D (){X = box.Max.X, Y = box.Max.Y });
            corners.Add(new Point2D (){X = box.Max.X, Y = box.Min.Y });
            // The corners are transformed by placement before the top copies are added, so the shift
            // by axis is applied after the transform.
            for (int i=0; i < corners.Count; i++) corners[i] = CurveOps.Transform(corners[i], placement);
            // Indices 4 to 7 repeat corners 0 to 3 moved by axis, so corner k on top matches corner
            // k + 4.
            for (int k = 0; k < 4; k++) corners.Add( corners[k] + axis);
            Mesh mesh = new Mesh (){Vertices = corners };
            // The quads are the base, four sides (each pairs an edge k, k+1 with its shifted
            // copy), then the top. The side quads go 0-1-5-4 and so on, so each one stays a loop
            // rather than crossing itself.
            mesh.Quads.Add(new IndexQuad (){FirstIndex = 0, SecondIndex = 1, ThirdIndex = 2, FourthIndex = 3 });
            mesh.Quads.Add(new IndexQuad (){FirstIndex = 0, SecondIndex = 1, ThirdIndex = 5, FourthIndex = 4 });
            mesh.Quads.Add(new IndexQuad (){FirstIndex = 1, SecondIndex = 2, ThirdIndex = 6, FourthIndex = 5 });
            mesh.Quads.Add(new IndexQuad (){FirstIndex = 2, SecondIndex = 3, ThirdIndex = 7, FourthIndex = 6 });
            mesh.Quads.Add(new IndexQuad (){FirstIndex = 3, SecondIndex = 0, ThirdIndex = 4, FourthIndex = 7 });
            mesh.Quads.Add(new IndexQuad (){FirstIndex = 4, SecondIndex = 5, ThirdIndex = 6, FourthIndex = 7 });
            return new List<Shape>{mesh};
        }
        public static bool[] MeasurementFlags (this Measurements measurements)
        {
            if (!IsMissing(measurements, StringCache.GetText100(), StringCache.aOf())) return new bool[]
            {
                measurements.Kind1 == ShapeKind.XA,
                measurements.Kind2 == ShapeKind.XA,
                measurements.Kind3 == ShapeKind.XA,
                measurements.Kind4 == ShapeKind.XA,
                measurements.Kind5 == ShapeKind.XA,
                measurements.Kind6 == ShapeKind.XA
            };
            return null;
        }
        public static Shape WrapperShape (this Wrapper wrapper)
        {
            // A missing wrapper, Profile or curve list gives an empty group, never null.
            if (wrapper?.Profile?.Curves == null) return new GeometryGroup();
            return new GeometryGroup() {Children = wrapper.Profile.Curves.ToList<Shape>()};
        }
        public static Shape PlaneShape (this Plane2 plane)
        {
            List<Shape> lines = new List<Shape>();
            // Lines run from Center's point to each vertex point. Null vertices or points are
            // skipped, and if there is no centre point the group is empty.
            if (plane?.Vertices != null)
            {
                if (plane?.Center?.Position != null)
                {
                    foreach (Vertex vertex in plane.Vertices)
                    {
                        if (vertex?.Position != null)
                        {
                            LineSegment line = new LineSegment() {Start = plane.Center.Position, End = vertex.Position};
                            lines.Add(line);
                        }
                    }
                }
            }
            return new GeometryGroup() {Children = lines};
        }
        public static Shape PairShape (this Pair pair)
        {
            if (!IsMissing(pair, StringCache.GetText679(), StringCache.GetText100())) return new LineSegment() {Start = pair.First.Position, End = pair.Second.Position};
            return null;
        }
        public static Shape AssemblyShape (this Assembly2 assembly)
        {
            List<Shape> shapes = new List<Shape>{SpecShapes.ProfileShape((Spec)assembly.MainItem)};
            // Each pair adds its own line segment after the shape built from MainItem.
            shapes.AddRange(assembly.Pairs.Select(pair => pair.PairShape()));
            return Builder.CreateGroup(shapes);
        }
        public static Shape BoundsShape (this Bounds bounds) => Builder.CreateGroup(new List<Shape> {new PlanarFaceData (bounds.First.FirstOutline, null), new PlanarFaceData (bounds.Second.SecondOutline, null)});
        public static Shape ItemShape (this DisplayItem item)
        {
            if (IsMissing(item, StringCache.GetText100(), nameof(ItemShape))) return null;
            if (item is Wrapper wrapper) return wrapper.WrapperShape();
            if (item is Pair pair) return pair.PairShape();
            if (item is Assembly2 assembly) return assembly.AssemblyShape();
            if (item is Plane2 plane) return plane.PlaneShape();
            if (item is Bounds bounds) return bounds.BoundsShape();
            // Types not matched above give null.
            return item.ObjectShape();
        }
        private static Shape ObjectShape (this object value) => null;
        public static Shape SmallestFacet (this Section section, bool smallestOnly = true)
        {
            if (IsMissing(section, StringCache.GetText100(), StringCache.GetText681())) return null;
            IEnumerable<Shape> faces = section.SectionFaces();
            // The facets are ordered by FacetSize and the first is taken, or null if the section
            // yields no PathNode.
            PathNode smallest = faces.OfType<PathNode>().OrderBy(FacetSize).FirstOrDefault();
            // When smallestOnly is false, every face is returned in a group, not just the smallest one.
            if (smallestOnly) return smallest;
            return new GeometryGroup() {Children = faces.ToList()};
        }
    }
}
