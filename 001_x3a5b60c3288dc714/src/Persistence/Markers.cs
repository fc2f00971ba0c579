namespace Persistence
{
    /// <summary>
    /// Marks a record that is saved.
    /// </summary>
    public interface IPersistent
    {
    }

    /// <summary>
    /// Marks a record that carries metadata.
    /// </summary>
    public interface IMetadata
    {
    }
}
