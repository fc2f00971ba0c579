/*
 * An identified entry whose weight defaults to one and kind to Default.
 */
namespace Models
{
  public class SettingsEntry : IIdentified
  {
    public virtual double Weight { get; set; } = 1d;

    public virtual ItemKind Kind { get; set; } = ItemKind.Default;
  }
}
