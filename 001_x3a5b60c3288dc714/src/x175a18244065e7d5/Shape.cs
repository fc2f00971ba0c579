using xa8e7d3177ba649f6;
using xdd93ef9b37ce4bb4;

namespace x175a18244065e7d5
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
