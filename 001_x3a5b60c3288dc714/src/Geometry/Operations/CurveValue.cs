namespace Geometry.Operations
{
    /// <summary>
    /// What Converter.Evaluate reads off a curve: the Value where the reading ends and the
    /// Derivatives there.
    /// </summary>
    public class CurveValue
    {
        public double Value { get; set; }

        public double[] Derivatives { get; set; }
    }
}
