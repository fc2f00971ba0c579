namespace Profiles
{
    /// <summary>
    /// A round profile; its Radius is its footprint extent.
    /// </summary>
    public class Circle : Profile
    {
        public double Radius { get; set; }
    }
}
