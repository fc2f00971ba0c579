using x6a2cd1f8a574f009;

namespace Containers
{
    /// <summary>
    /// Owner has a setter, and its type does not exclude null.
    /// </summary>
    public interface IOwned : GM, BindingContext
    {
        nj Owner { get; set; }
	}
}
