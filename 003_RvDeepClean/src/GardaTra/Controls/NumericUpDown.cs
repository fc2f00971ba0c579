namespace GardaTra.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;

    /// <summary>
    /// A whole number, not below zero, typed in or stepped with the up and down buttons.
    /// </summary>
    public class NumericUpDown : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(int), typeof(NumericUpDown),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, (d, value) => Math.Max(0, (int)value)));

        public NumericUpDown()
        {
            var text = new TextBox { VerticalContentAlignment = VerticalAlignment.Center };
            text.SetBinding(TextBox.TextProperty, new Binding(nameof(Value)) { Source = this });
            var up = new RepeatButton { Content = "▲", FontSize = 7 };
            var down = new RepeatButton { Content = "▼", FontSize = 7 };
            // At int.MaxValue, an unchecked increment wraps to int.MinValue, which coercion then
            // turns into 0.
            up.Click += (sender, e) => Value++;
            down.Click += (sender, e) => Value--;
            var buttons = new UniformGrid { Rows = 2, Children = { up, down } };
            DockPanel.SetDock(buttons, Dock.Right);
            // Buttons must come first: the last child, text, fills whatever space the right-docked
            // buttons leave.
            Content = new DockPanel { Children = { buttons, text } };
        }

        public int Value { get => (int)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
    }
}
