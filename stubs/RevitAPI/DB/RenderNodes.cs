// Stand-in for Revit's export nodes (ViewNode, ElementNode, LinkNode, CurveNode, TextNode, FaceNode, ...) and text alignments.
namespace Autodesk.Revit.DB
{
    public abstract class RenderNode
    {
    }

    public class ViewNode : RenderNode
    {
        internal ViewNode(ElementId viewId) { ViewId = viewId; }

        public ElementId ViewId { get; }
    }

    public class ElementNode : RenderNode
    {
        internal ElementNode(ElementId elementId) { ElementId = elementId; }

        public ElementId ElementId { get; }
    }

    public class InstanceNode : RenderNode
    {
        private readonly Transform transform;

        internal InstanceNode(Transform transform) { this.transform = transform; }

        public Transform GetTransform() => new Transform(transform);
    }

    public class LinkNode : InstanceNode
    {
        private readonly RevitLinkInstance link;

        internal LinkNode(RevitLinkInstance link) : base(link.GetTotalTransform()) { this.link = link; }

        public ElementId SymbolId => link.GetTypeId();
        public Document GetDocument() => link.GetLinkDocument();
    }

    public class CurveNode : RenderNode
    {
        private readonly Curve curve;

        internal CurveNode(Curve curve) { this.curve = curve; }

        public Curve GetCurve() => curve;
    }

    public class FaceNode : RenderNode
    {
    }

    /// <summary>
    /// Revit also has Center here and Middle in the vertical alignment; this stub lacks both.
    /// </summary>
    public enum HorizontalTextAlignment
    {
        Left,
        Right,
    }

    public enum VerticalTextAlignment
    {
        Top,
        Bottom,
    }

    public class TextNode : RenderNode
    {
        internal TextNode(string text, XYZ position)
        {
            Text = text;
            Position = position;
        }

        public string Text { get; }
        public XYZ Position { get; }
        /// <summary>
        /// Fixed here; Revit reports the text's own alignment.
        /// </summary>
        public HorizontalTextAlignment HorizontalAlignment { get; } = HorizontalTextAlignment.Left;
        public VerticalTextAlignment VerticalAlignment { get; } = VerticalTextAlignment.Bottom;
    }

    /// <summary>Nodes the stand-in's exporter never sends; they exist for the callbacks that take them.</summary>
    public class FaceEdgeNode : RenderNode
    {
    }

    public class FaceSilhouetteNode : RenderNode
    {
    }

    public class PolylineNode : RenderNode
    {
    }

    public class LightNode : RenderNode
    {
    }

    public class MaterialNode : RenderNode
    {
    }

    public class RPCNode : RenderNode
    {
    }

    public class PolymeshTopology
    {
    }

    public class LineSegment
    {
    }

    public class PolylineSegments
    {
    }
}
