using System.Collections.Generic;
using Geometry;

namespace xa8e7d3177ba649f6
{
    /// <summary>
    /// The outline of a part's cross-section, as curves (CUt).
    /// </summary>
    public class Profile
    {
        public List<Curve2> CUt { get; set; } = new List<Curve2>();
    }
}
