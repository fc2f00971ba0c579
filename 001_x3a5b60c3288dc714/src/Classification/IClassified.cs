using Markers;

namespace Classification
{
    /// <summary>
    /// Classification is a plain string, and the contract sets no rule on null or empty values.
    /// </summary>
    public interface IClassified : BindingContext
    {
        string Classification { get; set; }
    }
}
