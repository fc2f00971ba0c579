using x1fdc9f931fe6afce;
using xa8e7d3177ba649f6;

namespace x3ecf6ea431353cf3
{
    /// <summary>
    /// An item that wraps the profile cKf, such as a section's cross-section.
    /// </summary>
    public class Wrapper : DisplayItem
    {
        public Profile cKf { get; set; }
    }
}
