namespace Core
{
    /// <summary>
    /// Marks a record that carries detail beside its main values.
    /// </summary>
    public interface IDetailed
    {
    }
}
