using System;
using System.Collections.Generic;

#nullable disable
namespace Telemetry
{
  /// <summary>
  /// Immutable record of one session: who ran it, when, with which events and settings.
  /// </summary>
  public class Session : IIdentified, IDescribable, BindingContext
  {
    private readonly Guid correlationId = Guid.NewGuid();
    private readonly Guid identifier;
    private readonly string title;
    private readonly string origin;
    private readonly IEnumerable<object> events;
    private readonly string note;
    private readonly RuleOptions settings;
    private readonly long timestamp;

    public virtual Guid Identifier => this.identifier;

    public virtual Guid CorrelationId => this.correlationId;

    public virtual string Title => this.title;

    public virtual long Timestamp => this.timestamp;

    public virtual string Origin => this.origin;

    public virtual string Note => this.note;

    public virtual IEnumerable<object> Events => this.events;

    public virtual RuleOptions Settings => this.settings;

    public Session(
      IEnumerable<object> events,
      Guid identifier,
      RuleOptions settings = null,
      string title = null,
      string note = null,
      Guid correlationId = default (Guid),
      long timestamp = 0,
      string origin = null)
    {
      this.identifier = identifier;
      // An empty Guid counts as absent, so every session ends up with a non-empty correlation id.
      this.correlationId = correlationId == new Guid() ? Guid.NewGuid() : correlationId;
      this.title = title;
      // Zero means unset and is replaced by the current UTC time in ticks; any other value,
      // including negative, is kept as given.
      this.timestamp = timestamp != 0L || timestamp != 0L ? timestamp : DateTime.UtcNow.Ticks;
      // A blank or whitespace origin becomes the machine's domain and user names joined by a
      // cached separator text.
      this.origin = string.IsNullOrWhiteSpace(origin) ? Environment.UserDomainName + Resources.StringCache.GetText73() + Environment.UserName : origin;
      this.note = note;
      this.events = events;
      // Settings are never null afterwards; a missing argument gets default rule options.
      this.settings = settings == null ? new RuleOptions() : settings;
    }
  }
}
