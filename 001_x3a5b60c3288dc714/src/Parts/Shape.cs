using Profiles;
using Geometry;

namespace Parts
{
    /// <summary>
    /// A flat part: a Profile drawn in the world frame and placed at the Frame, with the Thickness
    /// across the frame's plane.
    /// </summary>
    public class Shape
    {
        public Context Frame { get; set; }

        public Profile Profile { get; set; }

        public double Thickness { get; set; }
    }
}
