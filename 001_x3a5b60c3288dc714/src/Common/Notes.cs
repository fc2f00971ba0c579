using App.Sailing;
using Geometry;

namespace Common
{
    /// <summary>
    /// A report line of five figures.
    /// </summary>
    public record ReportEntry(double cUQ, double cFj, double cUq, double cUR, double crZ) : ReportRecord, Describable;

    /// <summary>
    /// A report note of five figures.
    /// </summary>
    public record ReportNote(double cUQ, double cFj, double cUq, double cUR, double crZ) : ReportRecord, Describable;

    /// <summary>
    /// A report of five figures with two offered values.
    /// </summary>
    public record PriceOffer(double cUQ, double cFj, double cUq, double cUR, double crZ, double Value1, double Value2) : ReportRecord, Describable;

    /// <summary>
    /// A note summed up by three points and two figures.
    /// </summary>
    public record SummaryNote(Angle cUr, double cFj, Angle cUS, Angle cUs, double crZ) : SummaryRecord, Describable;
}
