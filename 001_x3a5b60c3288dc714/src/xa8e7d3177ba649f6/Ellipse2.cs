namespace xa8e7d3177ba649f6
{
    /// <summary>
    /// An elliptic profile with the two axis values cHs and cHT.
    /// </summary>
    public class Ellipse2 : Profile
    {
        public double cHs { get; set; }

        public double cHT { get; set; }
    }
}
