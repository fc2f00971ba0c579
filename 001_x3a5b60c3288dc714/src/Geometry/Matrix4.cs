namespace Geometry
{
    /// <summary>
    /// A 4×4 transform acting on column vectors (x, y, z, 1); it starts as the identity.
    /// </summary>
    public class Matrix4
    {
        public double[,] Values { get; set; } = { { 1d, 0d, 0d, 0d }, { 0d, 1d, 0d, 0d }, { 0d, 0d, 1d, 0d }, { 0d, 0d, 0d, 1d } };
    }
}
