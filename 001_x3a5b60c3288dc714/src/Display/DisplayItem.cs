namespace Display
{
    /// <summary>
    /// Marks an item that can be shown: as text, and for the geometric ones as a shape.
    /// </summary>
    public interface DisplayItem
    {
    }
}
