using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace FormControls
{
    /// <summary>
    /// Lists the values of a list field, one row of ItemHeight each; the values are its items, so
    /// reading it back returns them.
    /// </summary>
    public class ValueListControl : FieldModel
    {
        public double ItemHeight { get; set; }

        public ObservableCollection<string> Values
        {
            get => ItemsSource as ObservableCollection<string>;
            set => ItemsSource = value;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((FrameworkElement)element).Height = ItemHeight;
        }
    }

    /// <summary>
    /// Text box of a value field; its Tag holds the field tag that it was built from.
    /// </summary>
    public class ValueTextBox : TextBox
    {
    }
}
