namespace Profiles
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
