namespace Profiles
{
    /// <summary>
    /// An elliptic profile with the two axis values Value1 and Value2 and a third value, Value3.
    /// </summary>
    public class Ellipse2 : Profile
    {
        public double Value1 { get; set; }

        public double Value2 { get; set; }

        public double Value3 { get; set; }
    }
}
