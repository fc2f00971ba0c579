using Descriptions;

namespace Dimensions
{
    /// <summary>
    /// Three measured values, each with its kind.
    /// </summary>
    public record BasicMeasurements(ShapeKind Kind1, ShapeKind Kind2, ShapeKind Kind3, double Value1, double Value2, double Value3) : Describable;

    /// <summary>
    /// Four measured values, each with its kind.
    /// </summary>
    public record ExtendedMeasurements(ShapeKind Kind1, ShapeKind Kind2, ShapeKind Kind3, ShapeKind Kind4,
        double Value1, double Value2, double Value3, double Value4) : Describable;

    /// <summary>
    /// Two measured things, named together.
    /// </summary>
    public record MeasurementPair(Describable First, Describable Second) : Describable;
}
