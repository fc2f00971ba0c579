namespace Services2
{
    /// <summary>
    /// Options a service registry's queries take.
    /// </summary>
    public interface FA
    {
    }
}
