using Geometry;

namespace Links
{
    /// <summary>
    /// A link from the point Start to the point End.
    /// </summary>
    public record Link(Vector Start, Vector End) : Describable;
}
