using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GardaTra.Controls
{
  /// <summary>
  /// A flat button that shows its border only while the mouse is over it.
  /// </summary>
  public class HoverButton : Button
  {
    public HoverButton()
    {
      Background = Brushes.Transparent;
      BorderThickness = new Thickness(0);
      MouseEnter += (sender, e) => BorderThickness = new Thickness(1);
      MouseLeave += (sender, e) => BorderThickness = new Thickness(0);
    }
  }
}
