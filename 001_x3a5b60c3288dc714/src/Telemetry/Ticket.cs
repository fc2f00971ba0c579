using System;

#nullable disable
namespace Telemetry
{
  public class Ticket : IIdentified, IDescribable, BindingContext
  {
    private readonly Guid id;
    private readonly string region;
    private readonly long timestamp;
    private readonly string owner;

    public Guid Id => this.id;

    public string Owner => this.owner;

    public string Region => this.region;

    public long Timestamp => this.timestamp;

    public Ticket(Guid id, string owner = null, string region = null, long timestamp = 0)
    {
      this.id = id;
      this.owner = owner;
      this.region = region;
      // Only positive timestamps are kept; zero or negative ones are replaced by the current UTC
      // time in ticks, unlike Session, which keeps negatives.
      this.timestamp = timestamp > 0L ? timestamp : DateTime.UtcNow.Ticks;
    }
  }
}
