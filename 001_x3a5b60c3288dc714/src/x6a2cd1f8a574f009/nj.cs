namespace x6a2cd1f8a574f009
{
    /// <summary>
    /// Marks an owner, the type of IOwned.Owner.
    /// </summary>
    public interface nj
    {
    }
}
