namespace Geometry.Operations
{
    /// <summary>
    /// What Converter.Evaluate reads off a curve: the value End where the reading ends and the
    /// derivatives Samples there.
    /// </summary>
    public class CurveValue
    {
        public double End { get; set; }

        public double[] Samples { get; set; }
    }
}
