using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using CameraFieldOfView;

namespace RvCameraPlanner.Revit
{
    /// <summary>
    /// The part of an export context that notes every element the exported view shows, under the
    /// document it belongs to: the host's elements, the link instances among them, and inside each
    /// link the linked model's elements. No geometry is taken.
    /// </summary>
    public abstract class DocumentExportBase : IViewGeometryResult
    {
        private readonly Stack<Document> documents = new Stack<Document>();
        private readonly Dictionary<Document, HashSet<ElementId>> visibleIds = new Dictionary<Document, HashSet<ElementId>>();

        /// <summary>
        /// Elements are noted under linkedDocument when one is given, else under document.
        /// </summary>
        protected DocumentExportBase(Document document, Document linkedDocument)
        {
            documents.Push(linkedDocument ?? document);
        }

        public Dictionary<Document, HashSet<ElementId>> GetVisibleElementIds() => visibleIds;

        private void Note(ElementId id)
        {
            if (!visibleIds.TryGetValue(documents.Peek(), out var ids)) visibleIds[documents.Peek()] = ids = new HashSet<ElementId>();
            ids.Add(id);
        }

        public bool Start() => true;
        public void Finish() { }
        public bool IsCanceled() => false;
        public void OnViewEnd(ElementId elementId) { }

        public RenderNodeAction OnElementBegin(ElementId elementId)
        {
            Note(elementId);
            return RenderNodeAction.Proceed;
        }

        public void OnElementEnd(ElementId elementId) { }
        public RenderNodeAction OnInstanceBegin(InstanceNode node) => RenderNodeAction.Proceed;
        public void OnInstanceEnd(InstanceNode node) { }

        /// <summary>
        /// The link instance is the host's instance of the node's link type at the node's place;
        /// the linked model's elements follow until the link ends.
        /// </summary>
        public RenderNodeAction OnLinkBegin(LinkNode node)
        {
            var transform = node.GetTransform();
            foreach (var link in new FilteredElementCollector(documents.Peek()).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>())
                if (link.GetTypeId() == node.SymbolId && link.GetTotalTransform().Origin.IsAlmostEqualTo(transform.Origin)) Note(link.Id);
            documents.Push(node.GetDocument());
            return RenderNodeAction.Proceed;
        }

        public void OnLinkEnd(LinkNode node) => documents.Pop();
        public void OnLight(LightNode node) { }
        public void OnRPC(RPCNode node) { }
        public void OnMaterial(MaterialNode node) { }
        public RenderNodeAction OnFaceBegin(FaceNode node) => RenderNodeAction.Skip;
        public void OnFaceEnd(FaceNode node) { }
        public void OnPolymesh(PolymeshTopology node) { }

        public RenderNodeAction OnElementBegin2D(ElementNode node) => OnElementBegin(node.ElementId);

        public void OnElementEnd2D(ElementNode node) { }
        public RenderNodeAction OnFaceEdge2D(FaceEdgeNode node) => RenderNodeAction.Skip;
        public RenderNodeAction OnFaceSilhouette2D(FaceSilhouetteNode node) => RenderNodeAction.Skip;
        public RenderNodeAction OnCurve(CurveNode node) => RenderNodeAction.Skip;
        public RenderNodeAction OnPolyline(PolylineNode node) => RenderNodeAction.Skip;
        public void OnLineSegment(LineSegment segment) { }
        public void OnPolylineSegments(PolylineSegments segments) { }
        public void OnText(TextNode node) { }
    }
}
