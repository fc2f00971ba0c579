using Profiles;
using Geometry;

namespace Parts
{
    /// <summary>
    /// A flat part: a profile (CWu) drawn in the world frame and placed at the frame CWv, with
    /// the thickness CWV across the frame's plane.
    /// </summary>
    public class Shape
    {
        public Context CWv { get; set; }

        public Profile CWu { get; set; }

        public double CWV { get; set; }
    }
}
