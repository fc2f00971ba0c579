using Geometry;
using Geometry.Operations;

namespace CameraFieldOfView
{
    /// <summary>
    /// The plane a view draws on, through the view's origin and square to its direction. Being a
    /// plane, it is what coverage outlines are projected onto before they become regions.
    /// </summary>
    public class CameraFrame : Plane2
    {
        public void SetOrigin(Point2D origin) => Origin = origin;

        public void SetOrientation(FrameOrientation orientation) => Normal = orientation.Normal;
    }

    /// <summary>
    /// The way a frame faces, given by its unit normal. Plan faces up.
    /// </summary>
    public class FrameOrientation
    {
        public Vector Normal { get; set; }

        public static FrameOrientation Plan => new FrameOrientation { Normal = Vector.BasisZ };
    }

    public static class OrientationConverter
    {
        public static FrameOrientation FromDirection(Vector direction) => new FrameOrientation { Normal = CurveOps.Normalize(direction) };
    }

    public static class FrameFactory
    {
        public static CameraFrame FromOriginAndNormal(Point2D origin, Vector normal)
        {
            var frame = new CameraFrame();
            frame.SetOrigin(origin);
            frame.SetOrientation(OrientationConverter.FromDirection(normal));
            return frame;
        }
    }
}
