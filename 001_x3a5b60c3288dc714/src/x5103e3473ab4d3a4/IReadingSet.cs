namespace x5103e3473ab4d3a4
{
    /// <summary>
    /// Marks a fixed set of readings.
    /// </summary>
    public interface IReadingSet
    {
    }
}
