/*
 * Settings model with a list of entries, a display name defaulting to a cached text, tags and an
 * enabled flag that starts true.
 */
using Resources;
using System.Collections.Generic;

namespace Models
{
  public class AppSettings : BindingContext
  {
    public virtual List<SettingsEntry> Entries { get; set; } = new List<SettingsEntry>();

    public virtual string DisplayName { get; set; } = StringCache.GetText100();

    public virtual List<string> Tags { get; set; } = new List<string>();

    public virtual bool IsEnabled { get; set; } = true;
  }
}
