namespace Services
{
    /// <summary>
    /// The provider behind a service registry.
    /// </summary>
    public interface IRegistryProvider
    {
    }
}
