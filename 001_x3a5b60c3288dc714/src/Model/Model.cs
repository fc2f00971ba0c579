using Geometry;

namespace Model
{
    /// <summary>
    /// A container whose curves are the path clO.
    /// </summary>
    public class Model : Container
    {
        public CompositePath clO { get; set; }
    }
}
