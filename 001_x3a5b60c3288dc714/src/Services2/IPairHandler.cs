using Markers;

namespace Services2
{
    /// <summary>
    /// T is contravariant, so a handler for a base value set also accepts a derived one.
    /// </summary>
    public interface IPairHandler<in T> : am
        where T : IValueSet
    {
		void Handle(
            T first,
            T second);
    }
}
