namespace Geometry
{
    /// <summary>
    /// How a record is laid out; Default leaves it as given.
    /// </summary>
    public enum Orientation
    {
        Default
    }
}
