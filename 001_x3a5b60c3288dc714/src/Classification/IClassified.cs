using Markers;

namespace Classification
{
    /// <summary>
    /// Cls is a plain string, and the contract sets no rule on null or empty values.
    /// </summary>
    public interface IClassified : BindingContext
    {
        string Cls { get; set; }
    }
}
