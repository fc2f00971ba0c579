namespace Validation
{
    /// <summary>
    /// Twelve flags, written in order from Flag1 to Flag12.
    /// </summary>
    public record MeasurementFlags(bool Flag1, bool Flag2, bool Flag3, bool Flag4, bool Flag5, bool Flag6,
        bool Flag7, bool Flag8, bool Flag9, bool Flag10, bool Flag11, bool Flag12) : Describable;
}
