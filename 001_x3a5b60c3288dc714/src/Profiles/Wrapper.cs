using Display;

namespace Profiles
{
    /// <summary>
    /// An item that wraps the profile cKf, such as a section's cross-section.
    /// </summary>
    public class Wrapper : DisplayItem
    {
        public Profile cKf { get; set; }
    }
}
