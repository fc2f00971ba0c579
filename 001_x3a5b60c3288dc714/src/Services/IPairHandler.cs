using Markers;

namespace Services
{
    /// <summary>
    /// Service contract taking two values of one IValueSet type; because T is contravariant, a
    /// handler for a base type serves derived types.
    /// </summary>
    public interface IPairHandler<in T> : IService
        where T : IValueSet
    {
		void Handle(
            T first,
            T second);
    }
}
