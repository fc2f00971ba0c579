namespace xa8e7d3177ba649f6
{
    /// <summary>
    /// A round profile; cgR is its footprint extent, its Radius.
    /// </summary>
    public class Circle : Profile
    {
        public double cgR { get; set; }

        public double Radius => cgR;
    }
}
