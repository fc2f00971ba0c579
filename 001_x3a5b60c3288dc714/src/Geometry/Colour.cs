namespace Geometry
{
    /// <summary>
    /// A pen colour for drawing.
    /// </summary>
    public class Colour
    {
    }
}
