namespace Core
{
    /// <summary>
    /// Marks a record that can be described in text.
    /// </summary>
    public interface IDescribable
    {
    }
}
