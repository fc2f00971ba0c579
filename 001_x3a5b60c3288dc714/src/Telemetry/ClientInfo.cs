using System.Collections.Generic;

#nullable disable
namespace Telemetry
{
  /// <summary>
  /// Client code plus optional detail, fixed at construction; detail may be null.
  /// </summary>
  public class ClientInfo : Labels.ILabeled, IDetailed, BindingContext, IDescribable
  {
    private readonly string code;
    private readonly string detail;

    public virtual string Code => this.code;

    public virtual string Detail => this.detail;

    public virtual string Label { get; set; }

    public virtual HashSet<string> Labels { get; set; }

    public ClientInfo(string code, string detail = null)
    {
      this.code = code;
      this.detail = detail;
    }
  }
}
