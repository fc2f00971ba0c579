using System;

#nullable disable
namespace Telemetry
{
  /// <summary>
  /// One request: its batch of item sets, identifier, kind, source, trace, duration and signature.
  /// </summary>
  public class RequestContext
  {
    public virtual EventBatch Batch { get; set; }

    public virtual Guid Identifier { get; set; }

    public virtual object Kind { get; set; }

    public virtual object Source { get; set; }

    public virtual string Trace { get; set; }

    public virtual long Duration { get; set; }

    public virtual string Signature { get; set; }
  }
}
