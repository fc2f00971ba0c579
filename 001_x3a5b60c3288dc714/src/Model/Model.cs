using Geometry;

namespace Model
{
    /// <summary>
    /// A container whose curves are those of its Path.
    /// </summary>
    public class Model : Container
    {
        public CompositePath Path { get; set; }
    }
}
