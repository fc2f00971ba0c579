#nullable disable
namespace Telemetry
{
  /// <summary>
  /// Base of what a rule handler reports about a result entry.
  /// </summary>
  public class Finding
  {
  }
}
