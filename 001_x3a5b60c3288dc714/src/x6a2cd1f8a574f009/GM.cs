namespace x6a2cd1f8a574f009
{
    /// <summary>
    /// Marks an item that has an owner (the base of IOwned).
    /// </summary>
    public interface GM
    {
    }
}
