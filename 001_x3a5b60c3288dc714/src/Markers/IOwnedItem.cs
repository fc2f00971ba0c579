namespace Markers
{
    /// <summary>
    /// Marks an item that has an owner (the base of IOwned).
    /// </summary>
    public interface IOwnedItem
    {
    }
}
