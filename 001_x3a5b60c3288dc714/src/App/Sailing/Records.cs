using Geometry;

namespace App.Sailing
{
    /// <summary>
    /// A record that items name; CJx is its name.
    /// </summary>
    public interface ItemRecord
    {
        string CJx { get; }
    }

    /// <summary>
    /// A record a report shows as five figures.
    /// </summary>
    public interface ReportRecord
    {
        double cUQ { get; }

        double cFj { get; }

        double cUq { get; }

        double cUR { get; }

        double crZ { get; }
    }

    /// <summary>
    /// A record summed up by three points and two figures. A record that does not give them has
    /// no points and zero figures.
    /// </summary>
    public interface SummaryRecord
    {
        Angle cUr => null;

        double cFj => 0d;

        Angle cUS => null;

        Angle cUs => null;

        double crZ => 0d;
    }

    /// <summary>
    /// A summary record whose values are its three points.
    /// </summary>
    public interface ValueRecord : SummaryRecord
    {
        Angle Value1 => cUr;

        Angle Value2 => cUS;

        Angle Value3 => cUs;
    }
}
