namespace Readings
{
    /// <summary>
    /// Marks a fixed set of readings.
    /// </summary>
    public interface IReadingSet
    {
    }
}
