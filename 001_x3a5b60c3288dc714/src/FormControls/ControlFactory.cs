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
    /// <summary>
    /// Builds WPF controls from field tags; each CreateControl overload logs and returns null for a
    /// null tag, and fills unset layout values through WithDefaults before use.
    /// </summary>
    public static class ControlFactory
    {
        public static Control ToControl(this FieldTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullTemplateText() );return null!;
            }
            // The dynamic cast picks the CreateControl overload from the runtime tag type, so a
            // new tag type needs its own overload here.
            dynamic control = ControlFactory.CreateControl( (dynamic)c, v );
            return control;
        }

        public static CheckBox CreateControl(this CheckFieldTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            CheckBox control = new()
            {
                Name = c.Name,
                IsChecked = c.IsChecked
            };
            control.SetDefaultHeight( v );
            return control;
        }

        public static TextBox CreateControl(this StringFieldTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            TextBox control = c.CreateTextBox( v );
            control.Text = c.Text;
            return control;
        }

        public static ValueListControl CreateControl(this StringListFieldTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            ValueListControl control = c.CreateListControl( v );
            control.Values = new ObservableCollection<string>( c.List );
            return control;
        }

        public static TextBox CreateControl(this TextFieldTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            TextBox control = c.CreateTextBox( v );
            // NaN marks an unset value, so the box stays empty instead of showing NaN.
            if (!double.IsNaN( c.Value ))
                control.Text = c.Value.FormatNumber( c.Min, c.Max, 6 );
            return control;
        }

        public static ValueListControl CreateControl(this DoubleListFieldTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            ValueListControl control = c.CreateListControl( v );
            // Each number in the list is formatted the same way as a single numeric field.
            control.Values = new ObservableCollection<string>( c.List.Select( e => e.FormatNumber( c.Min, c.Max, 6 ) ) );
            return control;
        }

        public static TextBox CreateControl(this NumericFieldTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            TextBox control = c.CreateTextBox( v );
            control.Text = c.Value.ToString();
            return control;
        }

        public static ValueListControl CreateControl(this IntegerListFieldTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            ValueListControl control = c.CreateListControl( v );
            control.Values = new ObservableCollection<string>( c.List.Select( e => e.ToString() ) );
            return control;
        }

        public static FieldModel CreateControl(this MultiValueEditorTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            MultiValueEditor editor = new()
            {
                Choices = c.Choices,
                Text = c.Text,
                Name = c.Name
            };
            editor.SetDefaultHeight( v );
            return editor;
        }

        public static MultiValueFieldTemplate CreateControl(this MultiValueTemplateTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            return new MultiValueFieldTemplate()
            {
                Fields = c.Fields,
                Name = c.Name,
                ItemHeight = v.DefaultHeight,
                Values = new ObservableCollection<string>( c.List.Select( e => e.ToString() ) )
            };
        }

        public static FieldModel CreateControl(this SingleValueEditorTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            SingleValueEditor editor = new()
            {
                Text = c.Text,
                Name = c.Name
            };
            editor.SetDefaultHeight( v );
            return editor;
        }

        public static SingleValueFieldTemplate CreateControl(this SingleValueTemplateTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            return new SingleValueFieldTemplate()
            {
                Name = c.Name,
                ItemHeight = v.DefaultHeight,
                Values = new ObservableCollection<string>( c.List.Select( e => e.ToString() ) )
            };
        }

        public static ComboBox CreateControl(this ChoiceFieldTag c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            ComboBox control = new()
            {
                Name = c.Name
            };
            control.SetDefaultHeight( v );
            // The list items are ChoiceItem objects, so these paths choose which of their members
            // is stored and which is shown.
            control.SelectedValuePath = StringCache.GetText217();
            control.DisplayMemberPath = StringCache.GetText267();
            ItemsPanelTemplate template = new ItemsPanelTemplate();
            // A virtualizing panel builds only the visible rows, which keeps long option lists
            // quick to open.
            template.VisualTree = new FrameworkElementFactory( typeof(VirtualizingStackPanel) );
            control.ItemsPanel = template;
            // With no options the box is returned empty, because the fallback below reads Items[0]
            // and would throw on an empty list.
            if (c.Options == null || c.Options.Count == 0) return control;
            foreach (ChoiceItem option in c.Options)
                control.Items.Add( option );

            if (c.SelectedItem != null)
            {
                // The selection may come as a whole ChoiceItem or as a bare key; both are reduced
                // to a key before matching.
                object value = c.SelectedItem is ChoiceItem ? ( (ChoiceItem)c.SelectedItem ).KeyValue : c.SelectedItem;
                // A null key matches the option whose KeyValue is null; any other key is compared
                // with Equals, so boxed numbers must have the same type to match.
                ChoiceItem opt = value == null
                    ? c.Options.FirstOrDefault( e => e.KeyValue == null )
                    : c.Options.FirstOrDefault( e => value.Equals( e.KeyValue ) );
                control.SelectedItem = opt;
            }

            // Runs when nothing was preselected or no option matched, so the first option is
            // always shown as selected.
            if (control.SelectedItem == null)
                control.SelectedItem = control.Items[0];
            return control;
        }

        public static CollectionControl CreateControl<A>(this CollectionFieldTag<A> c, LayoutOptions v)
        {
            if (c == null!)
            {
                Logger.Log( StringCache.GetNullFieldText() );return null!;
            }
            v = v.WithDefaults();
            List<FieldRule> list = new List<FieldRule>();
            // Each top-level column becomes a tree of rules; the rules and the element type in Tag
            // travel with the control.
            foreach (KeyValuePair<string, ColumnNode<A>> pair in c.Column)
                list.Add( pair.Value.ToFieldRule( c.Datas ) );
            RecordSet vm = new RecordSet( list );
            return new CollectionControl()
            {
                Name = c.Title,
                DataContext = vm,
                Tag = typeof(A)
            };
        }

        /// <summary>
        /// Builds a rule for this node and, recursively, for all its child columns, so the rule
        /// tree follows the column tree.
        /// </summary>
        static FieldRule ToFieldRule<A>(this ColumnNode<A> c, List<A>? d)
        {
            FieldRule rule;
            rule = new FieldRule()
            {
                Text = c.Title,
                Value = c.Item
            };
            foreach (KeyValuePair<string, ColumnNode<A>> keyValuePair in c.Column)
            {
                FieldRule child = keyValuePair.Value.ToFieldRule( d );
                child.Parent = rule;
                rule.Child.Add( child );
            }

            // A node is checked only when it has an item and that item is in the given data list;
            // a null list leaves every node unchecked.
            if (c.Item != null && d != null! && d.Contains( c.Item ))
                rule.IsChecked = true;
            return rule;
        }

        static TextBox CreateTextBox(this ValueFieldTag c, LayoutOptions v)
        {
            ValueTextBox textBox = new ValueTextBox()
            {
                Name = c.ControlName
            };
            textBox.SetDefaultHeight(v);
            // The tag is kept on the control so the field it came from can be read back from the
            // control.
            textBox.Tag = c;
            return textBox;
        }

        static ValueListControl CreateListControl(this ValueFieldTag c, LayoutOptions v)
        {
            return new ValueListControl()
            {
                Name = c.ControlName,
                ItemHeight = v.DefaultHeight,
                Tag = c
            };
        }
        /// <summary>
        /// Rows holding collection controls become star-sized so they share leftover height, and
        /// each keeps at least MinRowHeight.
        /// </summary>
        static void FitToScreen(FormPanel c, LayoutOptions v)
        {
            if (c.Content is ScrollViewer scroll && scroll.Content is Grid grid)
            {
                foreach (object child in grid.Children)
                {
                    if (child is CollectionControl _child)
                    {
                        int row = Grid.GetRow(_child);
                        var m = grid.RowDefinitions[row];
                        m.Height = new GridLength(1, GridUnitType.Star);
                        m.MinHeight = v.MinRowHeight;
                    }
                }

                // Dividing by the DPI scale turns the limit into device-independent units; for
                // example a limit of 1200 at 150% scaling gives 800.
                double maxHeight2 = v.MaxHeight / c.GetDpiScale();
                // A form taller than the limit is capped and stops sizing to content, so the
                // scroll viewer takes over; a shorter form keeps its current height as a minimum.
                if (c.ActualHeight > maxHeight2)
                {
                    c.MinHeight = maxHeight2;
                    c.Height = maxHeight2;
                    c.SizeToContent = SizeToContent.Manual;
                }
                else
                {
                    c.MinHeight = c.ActualHeight;
                }
            }
        }
    }
}
