namespace GeometryFactories
{
    using System.Text.RegularExpressions;
    using Autodesk.Revit.DB;
    using Geometry;
    using GeometryTypes;

    public static class OutlineFactory
    {
        public static Point2D FromXyz(XYZ xyz) => new Point2D { X = xyz.X, Y = xyz.Y, Z = xyz.Z };

        /// <summary>
        /// Null when there is no box.
        /// </summary>
        public static BoxOutline FromBoundingBox(BoundingBoxXYZ box) => box == null ? null : new BoxOutline { Min = FromXyz(box.Min), Max = FromXyz(box.Max) };

        /// <summary>
        /// The text with each run of white space made one space and none at the ends; null stays
        /// null.
        /// </summary>
        public static string NormalizeText(string text) => text == null ? null : Regex.Replace(text, @"\s+", " ").Trim();
    }
}
