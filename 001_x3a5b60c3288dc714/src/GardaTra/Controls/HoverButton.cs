using System.Windows.Controls;
using System.Windows.Input;

namespace GardaTra.Controls
{
    /// <summary>
    /// A button drawn faint until the mouse is over it, for small row actions that should not
    /// draw the eye.
    /// </summary>
    public class HoverButton : Button
    {
        private const double RestingOpacity = 0.5;

        public HoverButton()
        {
            Opacity = RestingOpacity;
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            Opacity = 1d;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            Opacity = RestingOpacity;
        }
    }
}
