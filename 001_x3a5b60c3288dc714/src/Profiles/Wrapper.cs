using Display;

namespace Profiles
{
    /// <summary>
    /// An item that wraps a Profile, such as a section's cross-section.
    /// </summary>
    public class Wrapper : DisplayItem
    {
        public Profile Profile { get; set; }
    }
}
