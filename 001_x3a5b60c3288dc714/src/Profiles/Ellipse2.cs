namespace Profiles
{
    /// <summary>
    /// An elliptic profile with the two axis values cHs and cHT (Value1 and Value2) and a third
    /// value, Value3.
    /// </summary>
    public class Ellipse2 : Profile
    {
        public double cHs { get; set; }

        public double cHT { get; set; }

        public double Value1 => cHs;

        public double Value2 => cHT;

        public double Value3 { get; set; }
    }
}
