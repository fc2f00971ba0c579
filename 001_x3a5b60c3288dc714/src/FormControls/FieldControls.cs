using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace FormControls
{
    /// <summary>
    /// Check-list tree of a field; the items it shows are its value.
    /// </summary>
    public class FieldModel : TreeView
    {
        public IEnumerable RootCategories => ItemsSource;
    }

    /// <summary>
    /// Editor that lists several choices.
    /// </summary>
    public class MultiValueEditor : FieldModel
    {
        public IEnumerable Choices
        {
            get => ItemsSource;
            set => ItemsSource = value;
        }

        public string Text { get; set; }

        /// <summary>
        /// Names of further fields the editor takes, as given by its template.
        /// </summary>
        public string[] AdditionalDependecyProperties { get; set; }
    }

    /// <summary>
    /// Editor of a single value.
    /// </summary>
    public class SingleValueEditor : FieldModel
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// Value list whose rows each show an editor made by CreateEditor for the row's value; every
    /// dependency property in FieldLabels is bound to the value's member of that name.
    /// </summary>
    public abstract class FieldTemplateBase : ValueListControl
    {
        protected abstract Dictionary<DependencyProperty, string> FieldLabels { get; }

        protected abstract Control CreateEditor(object d);

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            Control editor = CreateEditor(item);
            foreach (KeyValuePair<DependencyProperty, string> label in FieldLabels)
                editor.SetBinding(label.Key, new Binding(label.Value));
            ((TreeViewItem)element).Header = editor;
        }
    }

    /// <summary>
    /// Tree of the rules of a RecordSet given as DataContext: each rule shows its Text beside a
    /// check box bound to IsChecked, with its Child rules below it.
    /// </summary>
    public class CollectionControl : FieldModel
    {
        public CollectionControl()
        {
            SetBinding(ItemsSourceProperty, new Binding(nameof(RecordSet.RootCategories)));
            FrameworkElementFactory check = new FrameworkElementFactory(typeof(CheckBox));
            check.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(FieldRule.IsChecked)));
            check.SetBinding(ContentControl.ContentProperty, new Binding(nameof(FieldRule.Text)));
            ItemTemplate = new HierarchicalDataTemplate() { ItemsSource = new Binding(nameof(FieldRule.Child)), VisualTree = check };
        }
    }

    /// <summary>
    /// Window of a form: a scroll viewer around the grid that holds the field controls, sized to
    /// its content.
    /// </summary>
    public class FormPanel : Window
    {
        public FormPanel()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            Content = new ScrollViewer() { Content = new Grid() };
        }
    }

    /// <summary>
    /// Text box field that reads and validates its text by the field tag in its Tag.
    /// </summary>
    public class FieldWrapper : TextBox
    {
        public object GetParameterValue() => this.ReadTextBoxValue();

        public bool Validate(bool suppressmessage) => this.ValidateTextBox(suppressmessage);
    }

    /// <summary>
    /// Dependency object that makes the items of its collection and hears when its properties
    /// change.
    /// </summary>
    public abstract class DependencyObjectBase : DependencyObject
    {
        protected abstract object CreateItem();

        protected virtual void OnPropertiesChanged()
        {
        }
    }
}
