/*
 * Three choices, implicitly numbered 0 to 2; LocationPoint is the enum's default value.
 */
using System.Reflection;

namespace RvCameraPlanner.Enums
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum CameraElevationMode
    {
        LocationPoint,
        OffsetFromViewLevel,
        OffsetFromCameraLevel
    }
}
