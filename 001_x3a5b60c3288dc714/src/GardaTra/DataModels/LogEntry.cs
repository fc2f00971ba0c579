namespace GardaTra.DataModels
{
  /// <summary>
  /// One message line of the progress window's log.
  /// </summary>
  public class LogEntry
  {
    public string Message { get; set; }
  }
}
