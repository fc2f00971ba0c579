/*
 * Runs the custom 2D export for one view and returns the collected records. Tells whether a tag
 * refers to something in an unloaded link, and computes a text box's four corners from its center,
 * axes, size and alignment.
 */
namespace RevitExport
{
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using DeepCleanCore;
    using ExportModels;
    using GeometryTypes;
    using Vector = Geometry.Vector;
    using Point2D = Geometry.Point2D;
    using IndependentTag = Autodesk.Revit.DB.IndependentTag;

    public static class ExportExtensions
    {
        /// <summary>
        /// Only the single TargetView is exported; the id list filters inside the context, and
        /// ShouldStopOnError false keeps the export going past element errors. Results are read
        /// only after Export returns.
        /// </summary>
        public static Dictionary<ElementId, ExportedElementData> ExportElements(this List<ElementId> elementIds, Document document, ExportSettings settings)
        {
            var context = new ElementExportContext(elementIds, document, settings);
            var exporter = new CustomExporter(document, context)
            {
                ShouldStopOnError = false,
                IncludeGeometricObjects = true,
                Export2DIncludingAnnotationObjects = true
            };
            exporter.Export(new List<ElementId>() { settings.TargetView.Id });
            return context.TakeResults();
        }

        /// <summary>
        /// An IndependentTag is linked if any tagged id is in an unloaded link. A spatial tag not
        /// tagging a link is false, a room tag checks its room, and a space or area tag tagging a
        /// link is true whatever the link's load state. Other elements are false.
        /// </summary>
        public static bool IsLinkedTag(this Autodesk.Revit.DB.Element element)
        {
            var document = element.Document;
            {
                if (element is IndependentTag)
                {
                    var taggedIds = (element as IndependentTag).GetTaggedElementIds().ToList();
                    foreach (var taggedId in taggedIds)
                    {
                        if (taggedId.IsInUnloadedLink(document))
                            return true;
                    }
                }
                else if (element is SpatialElementTag)
                {
                    SpatialElementTag tag = element as SpatialElementTag;
                    if (tag.IsTaggingLink == false) return false;
                    if (tag is Autodesk.Revit.DB.Architecture.RoomTag) 
                        return (tag as Autodesk.Revit.DB.Architecture.RoomTag).TaggedRoomId.IsInUnloadedLink(document);
                    if (tag is Autodesk.Revit.DB.Mechanical.SpaceTag || tag is Autodesk.Revit.DB.AreaTag)
                        return true;
                }
            }

            return false;
        }

        private static bool IsInUnloadedLink(this LinkElementId linkElementId, Document document)
        {
            {
                // An invalid link instance id means the element lives in the host document.
                if (linkElementId.LinkInstanceId == ElementId.InvalidElementId) return false;
                var linkInstance = document.GetElement(linkElementId.LinkInstanceId) as RevitLinkInstance;
                // A link instance with no loaded document counts as unloaded.
                return linkInstance.GetLinkDocument() == null;
            }
        }

        public static List<Point2D> GetTextBoxCorners(Vector direction, Vector up, double width, double height, Point2D center, TextNode textNode)
        {
            {
                // With unit vectors, direction and up become half-width and half-height offsets.
                // E.g. direction (1,0), up (0,1), width 4, height 2 and center (0,0) give p1
                // (-2,-1) and p3 (2,1); Left then Bottom move them to (0,0) and (4,2).
                direction *= width / 2;
                up *= height / 2;
                var p1 = center - direction - up;
                var p3 = p1 + 2 * direction + 2 * up;
                // Left alignment moves the box by one half-width along direction, and right
                // alignment moves it back. Bottom and top do the same with up, so the box lies on
                // the far side of the anchor from its aligned edge.
                if (textNode.HorizontalAlignment == HorizontalTextAlignment.Left) { p1 += direction; p3 += direction; }
                else if (textNode.HorizontalAlignment == HorizontalTextAlignment.Right) { p1 -= direction; p3 -= direction; }
                if (textNode.VerticalAlignment == VerticalTextAlignment.Bottom) { p1 += up; p3 += up; }
                else if (textNode.VerticalAlignment == VerticalTextAlignment.Top) { p1 -= up; p3 -= up; }
                // The other corners come from the final p1 and p3, so in the example p2 is (0,2)
                // and p4 is (4,0), listing the corners in order around the box.
                var p2 = p1 + 2 * up;
                var p4 = p3 - 2 * up;
                return new List<Point2D>() { p1, p2, p3, p4 };
            }
        }
    }
}
