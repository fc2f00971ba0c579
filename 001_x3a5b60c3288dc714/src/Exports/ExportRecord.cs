using System.Collections.Generic;
using Telemetry;

#nullable disable
namespace Exports
{
  /// <summary>
  /// Flat export form of a request, built either field by field or from a request context.
  /// </summary>
  public class ExportRecord : BindingContext, IDescribable
  {
    private readonly System.Guid identifier;
    private readonly Dictionary<string, object> fields;
    private readonly string kind;
    private readonly string source;
    private readonly long duration;
    private readonly string signature;
    private readonly string version;
    private readonly string trace;

    public System.Guid Identifier => this.identifier;

    public Dictionary<string, object> Fields => this.fields;

    public string Kind => this.kind;

    public string Source => this.source;

    public long Duration => this.duration;

    public string Signature => this.signature;

    public string Version => this.version;

    public string Trace => this.trace;

    public ExportRecord(
      System.Guid identifier,
      Dictionary<string, object> fields,
      string kind,
      string source,
      long duration,
      string signature,
      string version,
      string trace)
    {
      this.identifier = identifier;
      this.fields = fields;
      this.kind = kind;
      this.source = source;
      this.duration = duration;
      this.signature = signature;
      this.version = version;
      this.trace = trace;
    }

    /// <summary>
    /// Fields maps cached key texts to the batch's three item sets, stored by reference rather than
    /// copied.
    /// </summary>
    public ExportRecord(RequestContext context)
    {
      // Keys come from cached texts; if two of them were equal, the dictionary initializer would
      // throw on the duplicate key.
      this.fields = new Dictionary<string, object>()
      {
        {
          Resources.StringCache.GetPrimaryKeyText(),
          context.Batch.Primary
        },
        {
          Resources.StringCache.GetSecondaryKeyText(),
          context.Batch.Secondary
        },
        {
          Resources.StringCache.GetTertiaryKeyText(),
          context.Batch.Tertiary
        }
      };
      this.identifier = context.Identifier;
      // Kind and source are stored as their ToString forms, so later readers see text, not the
      // original values.
      this.kind = context.Kind.ToString();
      this.source = context.Source.ToString();
      this.trace = context.Trace;
      this.duration = context.Duration;
      // Version is not set by this constructor and stays null.
      this.signature = context.Signature;
    }
  }
}
