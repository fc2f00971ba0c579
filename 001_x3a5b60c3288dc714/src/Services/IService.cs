namespace Services
{
    /// <summary>
    /// Marks a service: the common base of converters, pair handlers and transforms.
    /// </summary>
    public interface IService
    {
    }
}
