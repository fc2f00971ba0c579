namespace Core
{
    /// <summary>
    /// Base class of the identified records. It is a class, so a record names it first among its
    /// bases and every other base must be an interface.
    /// </summary>
    public abstract class IIdentified
    {
    }
}
