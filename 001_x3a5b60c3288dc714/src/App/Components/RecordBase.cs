namespace App.Components
{
    /// <summary>
    /// Base of the data records.
    /// </summary>
    public abstract class RecordBase
    {
    }

    /// <summary>
    /// One part of an article.
    /// </summary>
    public class Segment
    {
    }
}
