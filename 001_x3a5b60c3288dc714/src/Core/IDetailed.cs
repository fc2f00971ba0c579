namespace Core
{
    /// <summary>
    /// Marks a record that carries detail beyond its name.
    /// </summary>
    public interface IDetailed
    {
    }
}
