/*
 * Extends RecordBase with an article's title, summary and segment array.
 */
namespace App.Components
{
    public class ArticleRecord : RecordBase
    {
        public string Title { get; set; }
        public string Summary { get; set; }
        public Segment[] Segments { get; set; }
    }
}
