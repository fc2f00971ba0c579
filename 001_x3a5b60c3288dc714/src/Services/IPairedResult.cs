namespace Services
{
    /// <summary>
    /// A result paired with a second value, as a service registry's Evaluate answers.
    /// </summary>
    public interface IPairedResult<T1, T2>
    {
    }
}
