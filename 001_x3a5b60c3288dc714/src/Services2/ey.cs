namespace Services2
{
    /// <summary>
    /// The input a service registry evaluates.
    /// </summary>
    public interface ey
    {
    }
}
