namespace Geometry
{
    /// <summary>
    /// A node placed at Position, such as a corner of a mesh or an end of a section.
    /// </summary>
    public class Vertex
    {
        public Point2D Position { get; set; }
    }
}
