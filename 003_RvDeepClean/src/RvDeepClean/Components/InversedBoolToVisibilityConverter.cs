/*
 * WPF converter that shows an element only when the bound value is a bool false; true, null or any
 * non-bool value collapses it.
 */
namespace RvDeepClean.Components
{
    using System.Globalization;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Data;

    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class InversedBoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            {
                return (value as bool?) == false ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Bindings using this converter must be one-way, since converting back always throws.
            throw new System.NotSupportedException();
        }
    }
}
