using System.Collections.Generic;
using Geometry;

namespace Profiles
{
    /// <summary>
    /// The outline of a part's cross-section, as Curves. Every profile can be described.
    /// </summary>
    public class Profile : Describable
    {
        public List<Curve2> Curves { get; set; } = new List<Curve2>();
    }
}
