/*
 * Two choices with implicit values 0 and 1, set by declaration order.
 */
using System.Reflection;

namespace RvCameraPlanner.Enums
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum ObstructionDetectionMode
    {
        SelectedDocuments,
        AllDocuments
    }
}
