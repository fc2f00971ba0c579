using System.Collections.Generic;

namespace Geometry
{
    /// <summary>
    /// Geometry given by a run of points, such as a polyline.
    /// </summary>
    public interface IPointSequence
    {
        List<Point2D> Points { get; }
    }
}
