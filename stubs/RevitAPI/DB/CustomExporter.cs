// Stand-in for Revit's CustomExporter and export context interfaces: walks what each view shows and calls the context back.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum RenderNodeAction
    {
        Proceed,
        Skip,
    }

    public interface IExportContextBase
    {
        bool Start();
        void Finish();
        bool IsCanceled();
        RenderNodeAction OnViewBegin(ViewNode node);
        void OnViewEnd(ElementId elementId);
        RenderNodeAction OnElementBegin(ElementId elementId);
        void OnElementEnd(ElementId elementId);
        RenderNodeAction OnInstanceBegin(InstanceNode node);
        void OnInstanceEnd(InstanceNode node);
        RenderNodeAction OnLinkBegin(LinkNode node);
        void OnLinkEnd(LinkNode node);
        void OnLight(LightNode node);
        void OnRPC(RPCNode node);
        void OnMaterial(MaterialNode node);
    }

    public interface IExportContext : IExportContextBase
    {
        RenderNodeAction OnFaceBegin(FaceNode node);
        void OnFaceEnd(FaceNode node);
        void OnPolymesh(PolymeshTopology node);
    }

    public interface IExportContext2D : IExportContext
    {
        RenderNodeAction OnElementBegin2D(ElementNode node);
        void OnElementEnd2D(ElementNode node);
        RenderNodeAction OnFaceEdge2D(FaceEdgeNode node);
        RenderNodeAction OnFaceSilhouette2D(FaceSilhouetteNode node);
        RenderNodeAction OnCurve(CurveNode node);
        RenderNodeAction OnPolyline(PolylineNode node);
        void OnLineSegment(LineSegment segment);
        void OnPolylineSegments(PolylineSegments segments);
        void OnText(TextNode node);
    }

    /// <summary>
    /// For each view: its elements (what a collector over the view returns) and the elements of the linked models it shows.
    /// A 2D context gets each element's curves and tag text; another context gets element begin and end, and the faces of solids.
    /// </summary>
    public class CustomExporter
    {
        private readonly Document document;
        private readonly IExportContextBase context;

        public CustomExporter(Document document, IExportContextBase context)
        {
            this.document = document;
            this.context = context;
        }

        public bool ShouldStopOnError { get; set; } = true;
        public bool IncludeGeometricObjects { get; set; } = true;
        public bool Export2DIncludingAnnotationObjects { get; set; }

        public void Export(IList<ElementId> viewIds)
        {
            if (!context.Start()) return;
            foreach (var viewId in viewIds)
            {
                if (context.IsCanceled()) break;
                if (!(document.GetElement(viewId) is View)) throw new ArgumentException("The id does not name a view.");
                if (context.OnViewBegin(new ViewNode(viewId)) == RenderNodeAction.Proceed)
                    foreach (var element in new FilteredElementCollector(document, viewId))
                    {
                        if (context.IsCanceled()) break;
                        Guarded(() => ExportElement(element));
                    }
                context.OnViewEnd(viewId);
            }
            context.Finish();
        }

        private void Guarded(Action action)
        {
            try { action(); }
            catch (Exception) when (!ShouldStopOnError) { }
        }

        private void ExportElement(Element element)
        {
            if (element.ViewSpecific && !Export2DIncludingAnnotationObjects) return;
            if (element is RevitLinkInstance link && link.GetLinkDocument() is Document linked)
            {
                var node = new LinkNode(link);
                if (context.OnLinkBegin(node) == RenderNodeAction.Proceed)
                    foreach (var linkedElement in linked.Elements.Where(e => !(e is ElementType) && !(e is View) && !e.ViewSpecific && e.Category != null).OrderBy(e => e.Id.Value))
                        Guarded(() => ExportModelElement(linkedElement));
                context.OnLinkEnd(node);
                return;
            }
            if (context is IExportContext2D context2D)
            {
                var node = new ElementNode(element.Id);
                if (context2D.OnElementBegin2D(node) == RenderNodeAction.Proceed)
                {
                    if (IncludeGeometricObjects)
                        foreach (var curve in element.get_Geometry(new Options()) ?? Enumerable.Empty<GeometryObject>())
                            if (curve is Curve c) context2D.OnCurve(new CurveNode(c));
                    var (text, position) = element switch
                    {
                        IndependentTag tag => (tag.TagText, tag.TagHeadPosition),
                        SpatialElementTag tag => (tag.TagText, tag.TagHeadPosition),
                        _ => (null, null),
                    };
                    if (text != null) context2D.OnText(new TextNode(text, position));
                }
                context2D.OnElementEnd2D(node);
            }
            else ExportModelElement(element);
        }

        private void ExportModelElement(Element element)
        {
            if (context.OnElementBegin(element.Id) == RenderNodeAction.Proceed && IncludeGeometricObjects && context is IExportContext context3D)
                foreach (var face in (element.get_Geometry(new Options()) ?? Enumerable.Empty<GeometryObject>()).OfType<Solid>().SelectMany(s => s.Faces))
                {
                    // Faces come without a mesh: OnPolymesh, OnMaterial and OnInstanceBegin are
                    // never called, unlike Revit, which sends each face's tessellated mesh and its
                    // material.
                    var node = new FaceNode();
                    context3D.OnFaceBegin(node);
                    context3D.OnFaceEnd(node);
                }
            context.OnElementEnd(element.Id);
        }
    }
}
