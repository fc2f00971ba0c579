namespace Geometry
{
    /// <summary>
    /// Marks a body: an object with extent in the model, such as a view arc.
    /// </summary>
    public interface Body
    {
    }
}
