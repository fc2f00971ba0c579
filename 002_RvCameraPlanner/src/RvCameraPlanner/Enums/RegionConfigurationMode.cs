/*
 * Two choices; CustomValues equals 0, the default for any unassigned field of this type.
 */
using System.Reflection;

namespace RvCameraPlanner.Enums
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum RegionConfigurationMode
    {
        CustomValues,
        Parameters
    }
}
