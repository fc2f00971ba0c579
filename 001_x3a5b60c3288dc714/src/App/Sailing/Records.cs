using Geometry;

namespace App.Sailing
{
    /// <summary>
    /// A record that items name; ShownName is its name.
    /// </summary>
    public interface ItemRecord
    {
        string ShownName { get; }
    }

    /// <summary>
    /// A record a report shows as five figures.
    /// </summary>
    public interface ReportRecord
    {
        double Price { get; }

        double Cost { get; }

        double Discount { get; }

        double Tax { get; }

        double Total { get; }
    }

    /// <summary>
    /// A record summed up by three points and two figures. A record that does not give them has
    /// no points and zero figures.
    /// </summary>
    public interface SummaryRecord
    {
        Vector FirstPoint => null;

        double Cost => 0d;

        Vector SecondPoint => null;

        Vector ThirdPoint => null;

        double Total => 0d;
    }

    /// <summary>
    /// A summary record whose values are its three points.
    /// </summary>
    public interface ValueRecord : SummaryRecord
    {
        Vector Value1 => FirstPoint;

        Vector Value2 => SecondPoint;

        Vector Value3 => ThirdPoint;
    }
}
