using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Resources;
using Logging;

namespace FormControls
{
    /// <summary>
    /// Extension methods for wpf controls and classes
    /// </summary>
    public static class FormExtensions
    {

        //Static variables
        static Style _dynDataGridStyle;
        static Style _groupHeaderStyle;
        /// <summary>
        /// Returns the horizontal device-to-WPF scale factor, e.g. 1.5 at 144 DPI. Throws if the
        /// window has no presentation source yet, so call it only after the window is shown.
        /// </summary>
        public static double GetDpiScale(this Window element)
        {
            return PresentationSource.FromVisual(element).CompositionTarget.TransformToDevice.M11;
        }
        public static DataGridColumnHeader FindColumnHeader(this DataGridColumn column,
            DependencyObject dataGrid)
        {
            // Depth-first search of the visual tree. The first header whose Column matches is
            // returned, and null means the grid has no rendered header for that column.
            for (int x = 0; x < VisualTreeHelper.GetChildrenCount(dataGrid); x++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(dataGrid, x);
                DataGridColumnHeader childAsColumn = child as DataGridColumnHeader;
                if (childAsColumn != null && childAsColumn.Column == column)
                    return childAsColumn;
                // Recurses into every child, so the cost grows with the size of the whole subtree,
                // not only with the number of headers.
                childAsColumn = column.FindColumnHeader(child);
                if (childAsColumn != null)
                    return childAsColumn;
            }
            return null;
        }
        public static Dictionary<string, object> ReadFormValues(this FormPanel usercontrol)
        {
            // Only the layout ScrollViewer then Grid is recognised. Any other panel shape yields
            // null rather than an empty dictionary.
            var grid = (usercontrol.Content as ScrollViewer)?.Content as Grid;
            if (grid == null)
                return null;

            var parametervalues = new Dictionary<string, object>();
            foreach (UIElement obj in grid.Children)
            {
                var control = obj as Control;
                // Buttons are excluded because they carry no value. Add throws on a duplicate
                // Name, so every value control in the grid needs a unique name.
                if (control != null && control.GetType() != typeof(Button))
                    parametervalues.Add(control.Name, control.ReadControlValue());
            }
            return parametervalues;
        }
        public static object ReadControlValue(this Control control)
        {
            // Type tests run in this order. Form-specific controls are checked before the WPF base
            // controls so a subclass is read by its own reader, and an unlisted control type
            // throws.
            object item = control;
            if (item is FormPanel panel)
                return panel.ReadFormValues();
            if (item is FieldWrapper wrapper)
                return wrapper.ReadFieldWrapperValue();
            if (item is CollectionControl listbox)
                return listbox.ReadCollectionItems();
            if (item is FieldModel model)
                return model.ReadFieldModelValue();
            if (item is CheckBox checkbox)
                return checkbox.ReadCheckBoxValue();
            if (item is TextBox textbox)
                return textbox.ReadTextBoxValue();
            if (item is ComboBox combobox)
                return combobox.ReadComboBoxValue();
            throw new NotSupportedException("No value reader for this control type");
        }
        public static bool ReadCheckBoxValue(this CheckBox checkbox)
        {
            // A three-state box whose IsChecked is null throws here.
            return (bool)checkbox.IsChecked;
        }
        public static object ReadTextBoxValue(this TextBox textbox)
        {
            if (textbox.Tag is TextFieldTag)
            {
                TextFieldTag textparameter = (TextFieldTag)textbox.Tag;
                // Values go through the same converter that validation uses, so a field that
                // passed ValidateTextBox converts here too.
                return ValueConverter.SafeConvToDouble(textbox.Text, textparameter.Min, textparameter.AcceptedTypes);
            }
            else if (textbox.Tag is NumericFieldTag)
            {
                // An unparsable entry silently becomes 0. Run ValidateForm first to catch it.
                int.TryParse(textbox.Text, out int result);
                return result;
            }
            else
                return textbox.Text;
        }
        public static object ReadFieldWrapperValue(this FieldWrapper placeholdertextbox)
        {
            return placeholdertextbox.GetParameterValue();
        }
        public static object ReadComboBoxValue(this ComboBox combobox)
        {
            // Null when nothing is selected or the item is not a ChoiceItem.
            return (combobox.SelectedItem as ChoiceItem)?.Tag;
        }
        public static IEnumerable ReadCollectionItems(this CollectionControl listbox)
        {
            // The element type of the returned list comes from Tag. Without a Type there, the
            // caller gets null.
            var list = listbox.Tag as Type;
            if (list == null)
                return null;
            // Builds a typed List<T> at runtime. Add throws if a record's Value is not assignable to
            // that type.
            var outputlist = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(list));
            foreach (object item in CollectRecords(listbox.DataContext as RecordSet))
                outputlist.Add(item);
            return outputlist;
        }
        public static object ReadFieldModelValue(this FieldModel checklisttreeview)
        {
            return checklisttreeview.RootCategories;
        }
        public static bool ValidateForm(this FormPanel usercontrol, bool suppressmessage = false)
        {
            var grid = (usercontrol.Content as ScrollViewer)?.Content as Grid;
            if (grid == null)
            {
                // Unlike ReadFormValues, a bad layout is reported even when suppressmessage is
                // set.
                MessageBox.Show("Error in plugin template: Control does not contain a grid", StringCache.Oc());
                return false;
            }

            foreach (UIElement obj in grid.Children)
            {
                var control = obj as Control;
                // Stops at the first invalid control, so at most one message is shown per
                // validation.
                if (control != null && !control.ValidateControl(suppressmessage))
                    return false;
            }
            return true;
        }
        public static bool ValidateControl(this Control control, bool suppressmessage = false)
        {
            object item = control;
            if (item is FormPanel panel)
                return panel.ValidateForm(suppressmessage);
            if (item is FieldWrapper wrapper)
                return wrapper.ValidateFieldWrapper(suppressmessage);
            if (item is TextBox textbox)
                return textbox.ValidateTextBox(suppressmessage);
            // Every remaining control type passes validation.
            return item.ValidateObject(suppressmessage);
        }
        public static bool ValidateTextBox(this TextBox textbox, bool suppressmessage = false)
        {
            var validated = true;
            if (textbox.Tag is TextFieldTag)
            {
                // The null-conditional is redundant because Tag was already read. A null Text
                // fails validation through MatchesRule.
                validated = MatchesRule(textbox?.Text, ((TextFieldTag)textbox.Tag).AcceptedTypes);

                if (!validated && !suppressmessage)
                    MessageBox.Show("Invalid input in: " + textbox.Name + ", accepted types: " + ((TextFieldTag)textbox.Tag).AcceptedTypes,
                        "User Parameter Issue");
            }
            else if (textbox.Tag is NumericFieldTag)
            {
                // Accepts only what int.TryParse accepts, so a value outside the Int32 range is
                // rejected.
                validated = (int.TryParse(textbox.Text, out int result));
                if (!validated && !suppressmessage)
                    MessageBox.Show("Invalid input in: " + textbox.Name + ", integer expected ", "User Parameter Issue");
            }
            return validated;
        }
        public static bool ValidateFieldWrapper(this FieldWrapper placeholdertextbox, bool suppressmessage = false)
        {
            return placeholdertextbox.Validate(suppressmessage);
        }
        public static bool MatchesRule(this string text, RuleKind types)
        {
            if (text == null)
                return false;
            else
                return (ValueConverter.SafeConvToDouble(text, 1d, types) != null);
        }
        public static bool ValidateObject(this object obj, bool suppressmessage = false)
        {
            return true; //other elements are automatically fed by valid inputs or helpers
        }
        public static List<object> CollectRecords(this RecordSet viewmodel)
        {
            var items = new List<object>();
            foreach (FieldRule viewmo in viewmodel.RootCategories)
            {
                // Only checked, selectable leaves count. A checked parent category adds nothing
                // itself. IsChecked == true also excludes null, the indeterminate state.
                if (viewmo.IsChecked == true && viewmo.IsSelectable && !viewmo.Child.Any())
                    items.Add(viewmo.Value);
                items.AddRange(new RecordSet(viewmo.Child).CollectRecords());
            }
            return items;
        }
        /// <summary>
        /// Helper static functions for creating default field styling
        /// </summary>
        public static Style LoadFormStyle()
        {
            // The cache field is never assigned in this method, so every call reloads the
            // dictionary.
            if (_dynDataGridStyle != null)
                return _dynDataGridStyle;
            else
            {
                try
                {
                    //Because this static method exists in the namespace root, we cannot search for resource in the local assembly
                    //https://stackoverflow.com/questions/4094728/load-wpf-resource-dictionaries-defined-in-another-project
                    var uri = new Uri("/MisaTec;component/Resources/dataGridStyling.xaml", UriKind.Relative);
                    var resource = new ResourceDictionary();
                    resource.Source = uri;

                    // Returns null when the key is absent, and the caller must handle that. A
                    // missing or unparsable resource file is logged and also gives null.
                    return resource["DynDataGridStyle"] as Style;
                }
                catch (Exception e) { Logger.WriteLine("Could not find dynamic data grid styling, details: " + e.Message); return null; };
            }
        }
        /// <summary>
        /// Helper static functions for creating default field styling
        /// </summary>
        public static Style LoadAltFormStyle()
        {
            // Same reload-each-call behaviour as LoadFormStyle.
            if (_groupHeaderStyle != null)
                return _groupHeaderStyle;
            else
            {
                try
                {
                    //Because this static method exists in the namespace root, we cannot search for resource in the local assembly
                    //https://stackoverflow.com/questions/4094728/load-wpf-resource-dictionaries-defined-in-another-project
                    var uri = new Uri("/MisaTec;component/Resources/expandChecklistBoxStyling.xaml", UriKind.Relative);
                    var resource = new ResourceDictionary();
                    resource.Source = uri;

                    // Keys are case-sensitive and must match the XAML exactly.
                    return resource["expandchecklistboxstyle"] as Style;
                }
                catch (Exception e) { Logger.WriteLine("Could not find dynamic data grid styling, details: " + e.Message); return null; };
            }
        }
    }

    /// <summary>
    /// Data model holding an observable collection of items as a dependency property.
    /// Changes to the collection notify the owning object.
    /// </summary>
    public abstract class DependencyCollectionBase<T0> : DependencyObjectBase
        where T0 : new()
    {
        //Static
        public static readonly DependencyProperty ItemsProperty;
        public ObservableCollection<T0> Items
        {
            get { return GetValue(ItemsProperty) as ObservableCollection<T0>; }
            set { SetValue(ItemsProperty, value); }
        }

        //Constructors
        protected DependencyCollectionBase() : base() { Items = new ObservableCollection<T0>(); }

        //Methods
        protected override object CreateItem()
        {
            return Activator.CreateInstance(typeof(T0));
        }
        static DependencyCollectionBase()
        {
            // Registered under the name "ItemsSource" with each closed generic type as its owner.
            // Every object gets its own collection from the constructor.
            ItemsProperty = DependencyProperty.Register("ItemsSource", typeof(ObservableCollection<T0>), typeof(DependencyCollectionBase<T0>),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, 
                new PropertyChangedCallback((d, e) => ((DependencyCollectionBase<T0>)d).OnPropertiesChanged())));
        }
    }

    /// <summary>
    /// Delegate Command for performing simple actions
    /// </summary>

    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Action _execute0arg;
        private readonly Predicate<object> _canExecute;

        public event EventHandler CanExecuteChanged;

        /// <exception cref="NullReferenceException"></exception>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // Only the one-argument constructor rejects null. The parameterless-action constructor
            // stores its argument unchecked.
            if (execute == null) throw new NullReferenceException("Command cannot be null");
            _execute = execute;
            _canExecute = canExecute;
        }
        public RelayCommand(Action execute)
        {
            _execute0arg = execute;
        }
        public bool CanExecute(object a)
        {
            if (_canExecute != null) return _canExecute(a);
            return true;
        }
        public void Execute(object a)
        {
            // A command built from an Action ignores the parameter. CanExecuteChanged is never
            // raised, so CanExecute is only re-queried when WPF asks.
            if (_execute0arg == null) _execute(a);
            else _execute0arg();
        }
    }
    
    /// <summary>
    /// Utility class that holds the state of the windows in modal mode
    /// </summary>
    public class WindowStack
    {
        /// <summary>
        /// Variable to hold which window is later opened to keep focus
        /// </summary>
        Window _windowInModal;

        /// <summary>
        /// Get and set the Collection of window elements that are opened during a session
        /// </summary>
        public List<Window> Windows { get; set; } = new List<Window>();

        /// <summary>
        /// Function to delete window entry collection and update modal window
        /// </summary>
        public void RemoveWindow(Window window)
        {
            Windows.Remove(window);
            // The newest window that is still loaded becomes the modal one, and null if none
            // remain.
            _windowInModal = Windows.Where(o => o.IsLoaded == true).LastOrDefault();
            
            WindowEnable(_windowInModal);
        }

        /// <summary>
        /// Overwrite of the activation event where the focus is reset on the primarily modal window
        /// </summary>
        /// <param name="sender">sender window</param>
        /// <param name="e">Force args</param>
        private void ForceActivation_Window_Activated(object sender, EventArgs e)
        {
            Window window = sender as Window;
            if (window == null)
                return;
            // Any other window that becomes active hands focus back to the modal window. This
            // throws if no modal window is set.
            if (!window.Equals(_windowInModal))
                _windowInModal.Activate();
        }

        /// <summary>
        /// Event method to manage the blocking modal window feature
        /// </summary>
        /// <param name="sender">sender window</param>
        /// <param name="e">Force args</param>
        void ForceActivation_Window_Closing(object sender, CancelEventArgs e)
        {
            Window window = sender as Window;
            if (window == null)
                return;

            // Closing a non-modal window is cancelled and it stays on the stack; the modal window
            // is removed and the top window is recomputed.
            if (!window.Equals(_windowInModal))
                e.Cancel = true;
            else
                RemoveWindow(window);
        }

        /// <summary>
        /// MethodHelper to add to window open event
        /// </summary>
        void ForceActivation_Window_Opened(Window w)
        {
            WindowDisable(w);
        }

        /// <summary>
        /// MethodHelper thats modifies the Is.Enabled property of the window
        /// </summary>
        private void WindowDisable(Window w)
        {
            if (w == null)
                return;
            w.IsEnabled = false;
        }

        /// <summary>
        /// MethodHelper thats modifies the Is.Enabled property of the window
        /// </summary>
        private void WindowEnable(Window w)
        {
            if (w == null)
                return;
            w.IsEnabled = true;
        }
    }
}
