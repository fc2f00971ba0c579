namespace Core
{
    /// <summary>
    /// Marks a set of values that converters, pair handlers and transforms take and return. ShownName is
    /// the set's name: an identified record's own name, none for other sets.
    /// </summary>
    public interface IValueSet
    {
        string ShownName => null;
    }
}
