using App.Sailing;
using Geometry;

namespace Common
{
    /// <summary>
    /// A report line of five figures.
    /// </summary>
    public record ReportEntry(double Price, double Cost, double Discount, double Tax, double Total) : ReportRecord, Describable;

    /// <summary>
    /// A report note of five figures.
    /// </summary>
    public record ReportNote(double Price, double Cost, double Discount, double Tax, double Total) : ReportRecord, Describable;

    /// <summary>
    /// A report of five figures with two offered values.
    /// </summary>
    public record PriceOffer(double Price, double Cost, double Discount, double Tax, double Total, double Value1, double Value2) : ReportRecord, Describable;

    /// <summary>
    /// A note summed up by three points and two figures.
    /// </summary>
    public record SummaryNote(Vector FirstPoint, double Cost, Vector SecondPoint, Vector ThirdPoint, double Total) : SummaryRecord, Describable;
}
