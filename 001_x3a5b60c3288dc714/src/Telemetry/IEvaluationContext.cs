#nullable disable
namespace Telemetry
{
  /// <summary>
  /// Policy context handed to each rule handler.
  /// </summary>
  public interface IEvaluationContext
  {
  }

  /// <summary>
  /// The policy that rule options start with.
  /// </summary>
  public class DefaultEvaluationContext : IEvaluationContext
  {
  }
}
