// Descriptions and reports name the container type unqualified without importing Containers.
global using Container = Containers.Container;

namespace Containers
{
    /// <summary>
    /// Base of what holds geometry: solids, polygons and models.
    /// </summary>
    public abstract class Container
    {
    }
}
