using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace RvCameraPlanner.WPF.Controls
{
    /// <summary>
    /// A number that can be typed or stepped up and down by Step, with its unit written after it.
    /// </summary>
    public class NumericUpDownWithUnit : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(double), typeof(NumericUpDownWithUnit),
            new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty StepProperty = DependencyProperty.Register(nameof(Step), typeof(double), typeof(NumericUpDownWithUnit), new PropertyMetadata(1d));
        public static readonly DependencyProperty UnitProperty = DependencyProperty.Register(nameof(Unit), typeof(string), typeof(NumericUpDownWithUnit), new PropertyMetadata(string.Empty));

        public NumericUpDownWithUnit()
        {
            var text = new TextBox { MinWidth = 50 };
            // Typed text is parsed and shown with the user's current culture rather than the
            // element's language, so a comma decimal separator reads as a decimal point where that
            // culture uses one. Text that fails to parse leaves Value unchanged.
            text.SetBinding(TextBox.TextProperty, new Binding(nameof(Value)) { Source = this, Mode = BindingMode.TwoWay, ConverterCulture = CultureInfo.CurrentCulture });
            var unit = new TextBlock { Margin = new Thickness(4, 0, 4, 0), VerticalAlignment = VerticalAlignment.Center };
            unit.SetBinding(TextBlock.TextProperty, new Binding(nameof(Unit)) { Source = this });
            var up = new RepeatButton { Content = "▲", FontSize = 7 };
            // Nothing bounds Value, and repeated steps add floating-point error: 0.1 + 0.2 gives
            // 0.30000000000000004.
            up.Click += (s, e) => Value += Step;
            var down = new RepeatButton { Content = "▼", FontSize = 7 };
            // With no lower limit, stepping down from 0 by a Step of 1 gives -1.
            down.Click += (s, e) => Value -= Step;
            var buttons = new StackPanel();
            buttons.Children.Add(up);
            buttons.Children.Add(down);
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(text);
            panel.Children.Add(unit);
            panel.Children.Add(buttons);
            Content = panel;
        }

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double Step { get => (double)GetValue(StepProperty); set => SetValue(StepProperty, value); }
        public string Unit { get => (string)GetValue(UnitProperty); set => SetValue(UnitProperty, value); }
    }
}
