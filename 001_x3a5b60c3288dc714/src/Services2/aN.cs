namespace Services2
{
    /// <summary>
    /// The provider behind a service registry.
    /// </summary>
    public interface aN
    {
    }
}
