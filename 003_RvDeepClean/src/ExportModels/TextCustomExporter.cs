/*
 * Collects, for chosen elements in one view, the 2D curve points and text that Revit's custom
 * exporter emits while it walks that view. Revit calls ElementExportContext in render order.
 * OnElementBegin2D picks the current element and its view bounding box, then OnCurve and OnText
 * add to that element's ExportedElementData in a dictionary keyed by element id. Start clears the
 * per-element state, and TakeResults is read after the export to stamp each record with its key
 * and clean its text. ExportSettings supplies the view and the multiplier used for text that falls
 * outside its element's box.
 */
namespace ExportModels
{
    using System;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using GeometryTypes;
    using Point2D = Geometry.Point2D;

    /// <summary>
    /// Per-element record filled by ElementExportContext; Key stays null until TakeResults copies
    /// the dictionary key into it.
    /// </summary>
    public class ExportedElementData
    {
        public virtual List<Point2D> Polylines { get { return _pointsList; } set { _pointsList = value; } }
        public virtual string Text { get { return _name; } set { _name = value; } }
        public virtual ElementId Key { get { return _id; } set { _id = value; } }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Point2D> _pointsList = new List<Point2D>();
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _name = App.Strings.StringTable.Text24();
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ElementId _id = null;
    }

    /// <summary>
    /// Options for one export: TargetView is both the exported view and the view whose bounding
    /// boxes are used, and LeaderOffset (default 1) scales the text position when text lies outside
    /// its element's box.
    /// </summary>
    public class ExportSettings
    {
        public virtual View TargetView { get { return _view; } set { _view = value; } }
        public virtual int LeaderOffset { get { return _offset; } set { _offset = value; } }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private View _view = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _offset = 1;
    }
}

namespace DeepCleanCore
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Autodesk.Revit.DB;
    using ExportModels;
    using GeometryFactories;
    using GeometryTools;
    using GeometryTypes;
    using Point2D = Geometry.Point2D;
    using GeometryConverter = GeometryConversion.GeometryConverter;

    public class ElementExportContext : IExportContext2D
    {
        private ExportSettings _settings;
        private Document _document = null;
        private Element _currentElement = null;
        /// <summary>
        /// Tag head of the current element when it is an IndependentTag, else null; OnText uses it
        /// as the anchor for text outside the bounds.
        /// </summary>
        private XYZ _tagHeadPosition = null;
        /// <summary>
        /// Current element's bounding box in TargetView, with min and max passed through
        /// GeometryConverter.ToPoint like every point compared against it; null turns off the box
        /// test in OnText.
        /// </summary>
        private BoxOutline _currentBounds = null;
        private List<XYZ> _visitedPoints = new List<XYZ>();
        /// <summary>
        /// Element filter: null lets every element with a category through, otherwise only ids in
        /// this list are exported.
        /// </summary>
        private List<ElementId> _elementIds = new List<ElementId>();
        /// <summary>
        /// Output keyed by element id; an entry is created on the first curve or text recorded for
        /// that element.
        /// </summary>
        private Dictionary<ElementId, ExportedElementData> _results = new Dictionary<ElementId, ExportedElementData>();
        /// <summary>
        /// Built once and shared by all instances; every match in a record's text is replaced with
        /// a string-table value in TakeResults.
        /// </summary>
        private static readonly Regex _textCleaner = new Regex(App.Strings.StringTable.Text122());

        public ElementExportContext(List<ElementId> elementIds, Document document, ExportSettings settings)
        {
            _document = document;
            _elementIds = elementIds;
            _settings = settings;
        }

        /// <summary>
        /// The new dictionary holds the same ExportedElementData objects, so Key and Text are
        /// changed in place, and a second call runs the regex again on already cleaned text.
        /// </summary>
        public Dictionary<ElementId, ExportedElementData> TakeResults()
        {
            var results = new Dictionary<ElementId, ExportedElementData>();
            foreach (var kvp in _results)
            {
                var data = kvp.Value;
                data.Key = kvp.Key;
                if (data.Text != null) data.Text = _textCleaner.Replace(data.Text, App.Strings.StringTable.Text24());
                results.Add(kvp.Key, data);
            }
            return results;
        }

        /// <summary>
        /// Returning true lets the export go ahead; _results and _elementIds are not reset, so a
        /// reused context keeps earlier results.
        /// </summary>
        public bool Start()
        {
            _currentElement = null;
            _currentBounds = null;
            _tagHeadPosition = null;
            _visitedPoints.Clear();
            return true;
        }

        public bool IsCanceled()
        {
            return false;
        }

        public void Finish()
        {
        }

        /// <summary>
        /// Reads points from the curve itself and returns Skip on every path, so no further segment
        /// callbacks are needed for this node.
        /// </summary>
        public RenderNodeAction OnCurve(CurveNode node)
        {
            {
                // A null current element means OnElementBegin2D rejected it, so its curves are
                // ignored.
                if (_currentElement == null) return RenderNodeAction.Skip;
                var curve = node.GetCurve();
                var id = _currentElement.Id;
                List<Point2D> points = new List<Point2D>();
                // An unbound curve has no end points, so its tessellated points are stored
                // instead.
                if (!curve.IsBound)
                {
                    points = curve.Tessellate().Select(xyz => GeometryConverter.ToPoint(OutlineFactory.FromXyz(xyz))).ToList();
                }
                else
                {
                    var endPoints = new List<XYZ>() { curve.GetEndPoint(0), curve.GetEndPoint(1) };
                    // Keeps the end points that are not almost equal to any point in
                    // _visitedPoints; with that list empty, both end points survive.
                    var newEndPoints = endPoints.Where((XYZ x) => _visitedPoints.All(visited => !visited.IsAlmostEqualTo(x))).ToList();
                    // Exactly one new end point skips the curve, two record it, and none leaves
                    // points empty so nothing is stored.
                    if (newEndPoints.Count == 1) { return RenderNodeAction.Skip; }
                    else if (newEndPoints.Any())
                    {
                        // Both original end points are stored in start-to-end order, not just the
                        // new ones.
                        points = endPoints.Select(xyz => GeometryConverter.ToPoint(OutlineFactory.FromXyz(xyz))).ToList();
                    }
                }
                if (points.Any())
                {
                    // A later curve appends to the element's list; the first curve's list itself
                    // becomes the element's Polylines.
                    if (this._results.ContainsKey(id))
                    {
                        this._results[id].Polylines.AddRange(points);
                    }
                    else
                    {
                        this._results[id] = new ExportedElementData() { Polylines = points };
                    }
                }
                return RenderNodeAction.Skip;
            }
        }

        public RenderNodeAction OnPolyline(PolylineNode node)
        {
            return RenderNodeAction.Skip;
        }

        public void OnLineSegment(LineSegment segment)
        {
        }

        public void OnPolylineSegments(PolylineSegments segments)
        {
        }

        public RenderNodeAction OnElementBegin(ElementId elementId)
        {
            return RenderNodeAction.Skip;
        }

        public RenderNodeAction OnElementBegin2D(ElementNode node)
        {
            {
                _currentElement = _document.GetElement(node.ElementId);
                // A missing element, one with no category, or one outside _elementIds clears
                // _currentElement, so OnCurve and OnText ignore any stray callbacks for it.
                if (!(_currentElement != null && _currentElement.Category != null) || (_elementIds != null && !_elementIds.Contains(node.ElementId))) { _currentElement = null; return RenderNodeAction.Skip; }
                _currentBounds = OutlineFactory.FromBoundingBox(_currentElement.get_BoundingBox(_settings.TargetView));
                // Without a bounding box in the view, the element's contents are skipped.
                if (_currentBounds == null) return RenderNodeAction.Skip;
                _currentBounds.SetMin(GeometryConverter.ToPoint(_currentBounds.GetMin()));
                _currentBounds.SetMax(GeometryConverter.ToPoint(_currentBounds.GetMax()));
                // The tag head is reset for non-tags so an earlier tag's head is never reused for
                // the next element.
                if (_currentElement is IndependentTag) { _tagHeadPosition = (_currentElement as IndependentTag).TagHeadPosition; }
                else { _tagHeadPosition = null; }
                return RenderNodeAction.Proceed;
            }
        }

        public void OnElementEnd(ElementId elementId)
        {
        }

        public void OnElementEnd2D(ElementNode node)
        {
        }

        public RenderNodeAction OnFaceBegin(FaceNode node)
        {
            return RenderNodeAction.Skip;
        }

        public RenderNodeAction OnFaceEdge2D(FaceEdgeNode node)
        {
            return RenderNodeAction.Skip;
        }

        public void OnFaceEnd(FaceNode node)
        {
        }

        public RenderNodeAction OnFaceSilhouette2D(FaceSilhouetteNode node)
        {
            return RenderNodeAction.Skip;
        }

        /// <summary>
        /// Proceeds into instances so their curves and text still reach OnCurve and OnText under
        /// the current element.
        /// </summary>
        public RenderNodeAction OnInstanceBegin(InstanceNode node)
        {
            return RenderNodeAction.Proceed;
        }

        public void OnInstanceEnd(InstanceNode node)
        {
        }

        public void OnLight(LightNode node)
        {
        }

        /// <summary>
        /// Linked models are not walked.
        /// </summary>
        public RenderNodeAction OnLinkBegin(LinkNode node)
        {
            return RenderNodeAction.Skip;
        }

        public void OnLinkEnd(LinkNode node)
        {
        }

        public void OnMaterial(MaterialNode node)
        {
        }

        public void OnPolymesh(PolymeshTopology node)
        {
        }

        public void OnRPC(RPCNode node)
        {
        }

        public void OnText(TextNode node)
        {
            {
                // Text arrives only after OnElementBegin2D accepted an element; otherwise it is
                // dropped.
                if (_currentElement == null) return;
                var position = node.Position;
                if (position == null) return;
                var point = GeometryConverter.ToPoint(OutlineFactory.FromXyz(position));
                if (this._currentBounds != null)
                {
                    // Points within 1e-06 of the box edge count as inside.
                    var isInside = BoundsExtensions.IsInside(point, _currentBounds, 1e-06);
                    if (!isInside)
                    {
                        // Outside text is moved to anchor + position × LeaderOffset; e.g. tag head
                        // (10,0,0), position (2,1,0) and offset 1 give (12,1,0), and with no tag
                        // the anchor is the position, giving (4,2,0). The text is kept only if
                        // that point is inside.
                        XYZ anchor = _tagHeadPosition != null ? _tagHeadPosition : position; point = GeometryConverter.ToPoint(OutlineFactory.FromXyz(anchor + position * this._settings.LeaderOffset));
                        if (!BoundsExtensions.IsInside(point, _currentBounds, 1e-06)) return;
                    }
                }
                var id = _currentElement.Id;
                if (this._results.ContainsKey(id))
                {
                    // Several text nodes for one element are joined with no separator.
                    this._results[id].Text += node.Text;
                }
                else
                {
                    var data = new ExportedElementData() { Text = node.Text };
                    this._results[id] = data;
                }
            }
        }

        /// <summary>
        /// Proceeds into the view so its elements reach OnElementBegin2D.
        /// </summary>
        public RenderNodeAction OnViewBegin(ViewNode node)
        {
            return RenderNodeAction.Proceed;
        }

        public void OnViewEnd(ElementId elementId)
        {
        }
    }
}
