using System.Collections.ObjectModel;

namespace Reporting
{
    /// <summary>
    /// A set of containers of type T.
    /// </summary>
    public interface IContainerSet<T>
    {
    }

    /// <summary>
    /// Marks a node of a report.
    /// </summary>
    public interface IReportNode
    {
    }

    /// <summary>
    /// The items of a report; a new collection is empty.
    /// </summary>
    public class ItemCollection<T> : Collection<T>
    {
    }

    /// <summary>
    /// A section of a report, such as its header.
    /// </summary>
    public class ReportSection
    {
    }

    /// <summary>
    /// How a report is shown.
    /// </summary>
    public enum ReportMode
    {
    }
}
