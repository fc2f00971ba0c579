namespace Core
{
    /// <summary>
    /// Marks a record that can be described.
    /// </summary>
    public interface IDescribable
    {
    }
}
