// Stand-in for Revit's GraphicsStyle and GraphicsStyleType: how a category or subcategory draws.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum GraphicsStyleType
    {
        Projection,
        Cut,
    }

    public class GraphicsStyle : Element
    {
        public GraphicsStyleType GraphicsStyleType { get; set; }
        public Category GraphicsStyleCategory { get; set; }

        /// <summary>Line styles are the projection styles of the subcategories of Lines.</summary>
        internal static IList<ElementId> LineStyleIds(Document document) => document.Elements.OfType<GraphicsStyle>()
            .Where(s => s.GraphicsStyleType == GraphicsStyleType.Projection && s.GraphicsStyleCategory?.Parent?.Id.Value == (long)BuiltInCategory.OST_Lines)
            .OrderBy(s => s.Id.Value).Select(s => s.Id).ToList();
    }
}
