namespace Core
{
    /// <summary>
    /// Marks a type whose instances can serve as a data context for bindings.
    /// </summary>
    public interface BindingContext
    {
    }
}
