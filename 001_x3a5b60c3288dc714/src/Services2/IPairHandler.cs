using x54890d86a5d5e708;
using x6a2cd1f8a574f009;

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
