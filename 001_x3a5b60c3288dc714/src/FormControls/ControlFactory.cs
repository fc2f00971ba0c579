/*
 * Turns field description tags into WPF controls for a form. ToControl picks the matching
 * CreateControl overload at run time from the tag's actual type. Each overload logs and returns
 * null for a null tag, then fills in any missing layout defaults and builds its control from the
 * tag's values. Text boxes and list controls keep their source tag in Tag. Collection tags become
 * a CollectionControl over a tree of FieldRule nodes. FitToScreen then lets collection rows
 * stretch and caps the form's height by a DPI-scaled maximum.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Resources;
using Logging;
using Window = System.Windows.Window;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
namespace FormControls
{
    public static class ControlFactory
    {
        public static Control ToControl(this FieldTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullTemplateText() );return null!;
            }
            // Casting to dynamic moves overload resolution to run time. The CreateControl chosen
            // is the one for the tag's concrete class, including the generic
            // CollectionFieldTag<A>, whose A is inferred here.
            dynamic control = ControlFactory.CreateControl( (dynamic)tag, options );
            return control;
        }

        public static CheckBox CreateControl(this CheckFieldTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            // Later calls read DefaultHeight from the returned options, so the result must replace
            // the parameter.
            options = options.WithDefaults();
            CheckBox control = new()
            {
                Name = tag.Name,
                IsChecked = tag.IsChecked
            };
            control.SetDefaultHeight( options );
            return control;
        }

        public static TextBox CreateControl(this StringFieldTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            TextBox control = tag.CreateTextBox( options );
            control.Text = tag.Text;
            return control;
        }

        public static ValueListControl CreateControl(this StringListFieldTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            ValueListControl control = tag.CreateListControl( options );
            control.Values = new ObservableCollection<string>( tag.List );
            return control;
        }

        public static TextBox CreateControl(this TextFieldTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            TextBox control = tag.CreateTextBox( options );
            // NaN means no value, so the text box stays empty instead of showing "NaN".
            if (!double.IsNaN( tag.Value ))
                control.Text = tag.Value.FormatNumber( tag.Min, tag.Max, 6 );
            return control;
        }

        public static ValueListControl CreateControl(this DoubleListFieldTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            ValueListControl control = tag.CreateListControl( options );
            // Each number is formatted the same way as the single-value TextFieldTag, with the
            // tag's Min and Max.
            control.Values = new ObservableCollection<string>( tag.List.Select( e => e.FormatNumber( tag.Min, tag.Max, 6 ) ) );
            return control;
        }

        public static TextBox CreateControl(this NumericFieldTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            TextBox control = tag.CreateTextBox( options );
            control.Text = tag.Value.ToString();
            return control;
        }

        public static ValueListControl CreateControl(this IntegerListFieldTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            ValueListControl control = tag.CreateListControl( options );
            control.Values = new ObservableCollection<string>( tag.List.Select( e => e.ToString() ) );
            return control;
        }

        public static FieldModel CreateControl(this MultiValueEditorTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            MultiValueEditor editor = new()
            {
                Choices = tag.Choices,
                Text = tag.Text,
                Name = tag.Name
            };
            // SetDefaultHeight changes Height only when none is set, so a height the editor sets
            // for itself is kept.
            editor.SetDefaultHeight( options );
            return editor;
        }

        public static MultiValueFieldTemplate CreateControl(this MultiValueTemplateTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            return new MultiValueFieldTemplate()
            {
                Fields = tag.Fields,
                Name = tag.Name,
                ItemHeight = options.DefaultHeight,
                Values = new ObservableCollection<string>( tag.List.Select( e => e.ToString() ) )
            };
        }

        public static FieldModel CreateControl(this SingleValueEditorTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            SingleValueEditor editor = new()
            {
                Text = tag.Text,
                Name = tag.Name
            };
            editor.SetDefaultHeight( options );
            return editor;
        }

        public static SingleValueFieldTemplate CreateControl(this SingleValueTemplateTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            return new SingleValueFieldTemplate()
            {
                Name = tag.Name,
                ItemHeight = options.DefaultHeight,
                Values = new ObservableCollection<string>( tag.List.Select( e => e.ToString() ) )
            };
        }

        public static ComboBox CreateControl(this ChoiceFieldTag tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            ComboBox control = new()
            {
                Name = tag.Name
            };
            control.SetDefaultHeight( options );
            // SelectedValuePath and DisplayMemberPath are property names on ChoiceItem, which the
            // combo reads to get each item's value and display text.
            control.SelectedValuePath = StringCache.GetText217();
            control.DisplayMemberPath = StringCache.GetText267();
            // Builds the items panel in code so long option lists use a virtualizing panel, which
            // creates containers only for visible items.
            ItemsPanelTemplate template = new ItemsPanelTemplate();
            template.VisualTree = new FrameworkElementFactory( typeof(VirtualizingStackPanel) );
            control.ItemsPanel = template;
            // With no options there is nothing to select, and the fallback below would fail on
            // Items[0].
            if (tag.Options == null || tag.Options.Count == 0) return control;
            foreach (ChoiceItem option in tag.Options)
                control.Items.Add( option );

            if (tag.SelectedItem != null)
            {
                // SelectedItem may be a ChoiceItem or a raw key, so both are reduced to a key.
                // Matching is by key with Equals, not by reference, so an equal ChoiceItem from
                // elsewhere still selects the listed option.
                object value = tag.SelectedItem is ChoiceItem ? ( (ChoiceItem)tag.SelectedItem ).KeyValue : tag.SelectedItem;
                ChoiceItem opt = value == null
                    ? tag.Options.FirstOrDefault( e => e.KeyValue == null )
                    : tag.Options.FirstOrDefault( e => value.Equals( e.KeyValue ) );
                control.SelectedItem = opt;
            }

            // If nothing matched, or no selection was given, the first option is selected so the
            // combo never opens empty.
            if (control.SelectedItem == null)
                control.SelectedItem = control.Items[0];
            return control;
        }

        public static CollectionControl CreateControl<A>(this CollectionFieldTag<A> tag, LayoutOptions options)
        {
            if (tag == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            options = options.WithDefaults();
            List<FieldRule> list = new List<FieldRule>();
            foreach (KeyValuePair<string, ColumnNode<A>> pair in tag.Column)
                list.Add( pair.Value.ToFieldRule( tag.Datas ) );
            // Each top-level column becomes one root FieldRule, in the order the tag's Column
            // dictionary enumerates them.
            RecordSet vm = new RecordSet( list );
            return new CollectionControl()
            {
                Name = tag.Title,
                DataContext = vm,
                Tag = typeof(A)
            };
        }

        /// <summary>
        /// Builds the rule for one column and then, recursively and depth first, its subcolumns.
        /// Each child gets a Parent link and is added to Child in enumeration order.
        /// </summary>
        static FieldRule ToFieldRule<A>(this ColumnNode<A> column, List<A>? checkedItems)
        {
            FieldRule rule;
            rule = new FieldRule()
            {
                Text = column.Title,
                Value = column.Item
            };
            foreach (KeyValuePair<string, ColumnNode<A>> keyValuePair in column.Column)
            {
                FieldRule child = keyValuePair.Value.ToFieldRule( checkedItems );
                child.Parent = rule;
                rule.Child.Add( child );
            }

            // A column is pre-checked only when it carries an item and that item is in
            // checkedItems. Contains uses the default equality of A. Columns with a null Item are
            // never checked.
            if (column.Item != null && checkedItems != null! && checkedItems.Contains( column.Item ))
                rule.IsChecked = true;
            return rule;
        }

        static TextBox CreateTextBox(this ValueFieldTag tag, LayoutOptions options)
        {
            ValueTextBox textBox = new ValueTextBox()
            {
                Name = tag.ControlName
            };
            textBox.SetDefaultHeight(options);
            // The text box keeps its source tag so later code can get back to the field's
            // definition from the control.
            textBox.Tag = tag;
            return textBox;
        }

        static ValueListControl CreateListControl(this ValueFieldTag tag, LayoutOptions options)
        {
            return new ValueListControl()
            {
                Name = tag.ControlName,
                ItemHeight = options.DefaultHeight,
                Tag = tag
            };
        }
        /// <summary>
        /// Only works when the form's content is a ScrollViewer that holds a Grid. Any other layout
        /// leaves the form unchanged.
        /// </summary>
        static void FitToScreen(FormPanel form, LayoutOptions options)
        {
            if (form.Content is ScrollViewer scroll && scroll.Content is Grid grid)
            {
                foreach (object child in grid.Children)
                {
                    if (child is CollectionControl _child)
                    {
                        int row = Grid.GetRow(_child);
                        var m = grid.RowDefinitions[row];
                        // Star height lets collection rows share the leftover space, and
                        // MinRowHeight stops them from collapsing when the form is clamped.
                        m.Height = new GridLength(1, GridUnitType.Star);
                        m.MinHeight = options.MinRowHeight;
                    }
                }

                // MaxHeight is divided by the DPI scale. For example, with MaxHeight 900 and a
                // scale of 1.5, the limit is 600.
                double maxHeight = options.MaxHeight / form.GetDpiScale();
                if (form.ActualHeight > maxHeight)
                {
                    form.MinHeight = maxHeight;
                    form.Height = maxHeight;
                    // Setting SizeToContent to Manual keeps the fixed Height. While SizeToContent
                    // is on, the window would size itself to fit its content again.
                    form.SizeToContent = SizeToContent.Manual;
                }
                else
                {
                    // A form that already fits keeps its current height as a minimum, so it cannot
                    // be shrunk below its content.
                    form.MinHeight = form.ActualHeight;
                }
            }
        }
    }
}
