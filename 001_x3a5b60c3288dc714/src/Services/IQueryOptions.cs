namespace Services
{
    /// <summary>
    /// Options a service registry's queries take.
    /// </summary>
    public interface IQueryOptions
    {
    }
}
