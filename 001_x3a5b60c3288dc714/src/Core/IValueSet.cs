namespace Core
{
    /// <summary>
    /// Marks a set of values that converters, pair handlers and transforms take and return.
    /// </summary>
    public interface IValueSet
    {
    }
}
