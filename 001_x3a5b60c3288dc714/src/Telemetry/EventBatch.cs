using System.Collections.Generic;

#nullable disable
namespace Telemetry
{
  /// <summary>
  /// Holds three item sets to compare, their rule options and any result entries; all members are
  /// read-only after construction.
  /// </summary>
  public class EventBatch : BindingContext, IDescribable
  {
    private readonly IEnumerable<object> primary;
    private readonly IEnumerable<object> secondary;
    private readonly IEnumerable<object> tertiary;
    private readonly IEnumerable<object> extras;
    private readonly IEnumerable<ResultEntry> entries;
    private readonly RuleOptions options;

    public virtual IEnumerable<object> Primary => this.primary;

    public virtual IEnumerable<object> Secondary => this.secondary;

    public virtual IEnumerable<object> Tertiary => this.tertiary;

    public virtual IEnumerable<object> Extras => this.extras;

    public virtual IEnumerable<ResultEntry> Entries => this.entries;

    public virtual RuleOptions Options => this.options;

    public EventBatch(
      IEnumerable<object> primary,
      IEnumerable<object> secondary,
      IEnumerable<object> tertiary,
      RuleOptions options,
      IEnumerable<ResultEntry> entries = null,
      IEnumerable<object> extras = null)
    {
      this.primary = primary;
      this.secondary = secondary;
      this.tertiary = tertiary;
      this.options = options;
      // Entries and extras fall back to empty lists so callers can enumerate them without null
      // checks; primary, secondary, tertiary and options stay null if passed null.
      this.entries = entries ?? (IEnumerable<ResultEntry>) new List<ResultEntry>();
      this.extras = extras ?? (IEnumerable<object>) new List<object>();
    }
  }
}
