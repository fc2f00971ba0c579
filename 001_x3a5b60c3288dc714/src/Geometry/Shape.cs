namespace Geometry
{
    /// <summary>
    /// Marks any piece of geometry: points, curves, groups and faces.
    /// </summary>
    public interface Shape
    {
    }
}
