namespace Services2
{
    /// <summary>
    /// A result paired with a second value, as a service registry's Evaluate answers.
    /// </summary>
    public interface gf<T1, T2>
    {
    }
}
