namespace Geometry
{
    /// <summary>
    /// A line style for drawing.
    /// </summary>
    public class LineStyle
    {
    }
}
