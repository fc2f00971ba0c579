namespace Markers
{
    /// <summary>
    /// Marks an owner, the type of IOwned.Owner.
    /// </summary>
    public interface IOwner
    {
    }
}
