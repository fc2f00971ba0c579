/*
 * Code-behind for a settings dialog whose data context is a CategoryViewModel built from the Revit
 * Document passed to the constructor. Most button handlers fetch that view model from DataContext,
 * ask the matching command whether it can run, and only then execute it. Row-level buttons pass
 * the item bound to their row as the command parameter. A preview mouse handler lets one click
 * flip checkbox cells in a data grid, and a shared helper keyed by WindowId restores the window
 * position on source initialization and saves it on closing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Autodesk.Revit.DB;
using RelayCommands;
using Resources;
using RvCameraPlanner.WPF.DataModels;
using WindowHelpers;
using RvCameraPlanner.WPF.ViewModels;

namespace Dialogs
{
    public partial class SettingsWindow : Window
    {
        /// <summary>
        /// Created once per process and shared by every instance, so the load and save calls for
        /// this window type use the same key within a session.
        /// </summary>
        private static Guid WindowId = Guid.NewGuid();

        private Document _document;

        public SettingsWindow(Document document)
        {
            InitializeComponent();

            this._document = document;

            // The view model exists before DataContext is assigned, so bindings see a fully built
            // instance; each handler casts DataContext back to this type and does nothing if the
            // cast yields null.
            CategoryViewModel viewModel = new CategoryViewModel(document);

            this.DataContext = viewModel;
        }

        /// <summary>
        /// Uses the tunnelling preview event so it runs before the DataGrid's own selection and
        /// edit handling.
        /// </summary>
        private void DataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataGrid grid = sender as DataGrid;
            if (grid == null)
            {
                return;
            }

            // Walks up the visual tree from the element actually clicked until a cell, a column
            // header or the root is reached; stopping at a header leaves cell null, so header
            // clicks proceed normally.
            DependencyObject source = (DependencyObject)e.OriginalSource;
            while (source != null &&
                   !(source is DataGridCell) &&
                   !(source is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);
            }

            DataGridCell cell = source as DataGridCell;
            if (cell != null)
            {
                if (cell.Column is DataGridCheckBoxColumn)
                {
                    CheckBox checkBox = VisualTreeExtensions.FindVisualChild<CheckBox>(cell);
                    if (checkBox != null)
                    {
                        // Negates the nullable value: true becomes false, false becomes true, and
                        // null stays null because negating a null bool? yields null.
                        checkBox.IsChecked = !checkBox.IsChecked;

                        // Marking the event handled keeps the grid from first selecting the cell
                        // and needing a second click to enter edit mode, so one click changes the
                        // value.
                        e.Handled = true;
                    }
                }
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
            // The ?. chain yields null when the view model or command is missing, and comparing
            // with true treats that as cannot-execute, so the dialog stays open when the command
            // refuses.
            if (viewModel?.OkCommand?.CanExecute(null) == true)
            {
                viewModel.OkCommand.Execute(null);
                
                // Setting DialogResult is only valid for a window shown with ShowDialog and is
                // what the caller reads as confirmation; the command has already run before the
                // window closes.
                this.DialogResult = true;
                this.Close();
            }
        }

        private void AddCategoriesButton_Click(object sender, RoutedEventArgs e)
        {
            CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
            if (viewModel != null)
            {
                // Unlike the command-based handlers, there is no CanExecute check here; the call
                // happens whenever a view model is present.
                viewModel.SelectCategories(this);
            }
        }

        private void RemoveCategoriesButton_Click(object sender, RoutedEventArgs e)
        {
            CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
            // The grid's current SelectedItems list goes to both CanExecute and Execute, so the
            // command sees the rows highlighted at the moment of the click; with nothing selected
            // it receives an empty list.
            if (viewModel?.RemoveCategoryCommand?.CanExecute(this.SelectedCategoryGrid.SelectedItems) == true)
            {
                viewModel.RemoveCategoryCommand.Execute(this.SelectedCategoryGrid.SelectedItems);
            }
        }

        private void AddCardButton_Click(object sender, RoutedEventArgs e)
        {
            CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
            if (viewModel?.AddCardCommand?.CanExecute(null) == true)
            {
                viewModel.AddCardCommand.Execute(null);
            }
        }

        private void AddConfigButton_Click(object sender, RoutedEventArgs e)
        {
            CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
            if (viewModel?.AddConfigCommand?.CanExecute(null) == true)
            {
                viewModel.AddConfigCommand.Execute(null);
            }
        }

        private void DeleteRegionConfig_Click(object sender, RoutedEventArgs e)
        {
            // Row buttons inherit their DataContext from the row they sit in, so the clicked
            // button identifies the item; the type check before the cast ignores buttons bound to
            // anything else.
            Button button = sender as Button;
            if (button != null && button.DataContext is RegionConfigItem)
            {
                RegionConfigItem item = (RegionConfigItem)button.DataContext;
                
                CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
                if (viewModel?.DeleteRegionConfigCommand?.CanExecute(item) == true)
                {
                    viewModel.DeleteRegionConfigCommand.Execute(item);
                }
            }
        }

        private void DeleteParameterConfig_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button != null && button.DataContext is ParameterConfigItem)
            {
                ParameterConfigItem item = (ParameterConfigItem)button.DataContext;
                
                CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
                if (viewModel?.DeleteParameterConfigCommand?.CanExecute(item) == true)
                {
                    viewModel.DeleteParameterConfigCommand.Execute(item);
                }
            }
        }

        /// <summary>
        /// The row's ParameterConfigItem is the command parameter, and a move that CanExecute
        /// refuses is skipped silently.
        /// </summary>
        private void MoveParameterConfigUp_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button != null && button.DataContext is ParameterConfigItem)
            {
                ParameterConfigItem item = (ParameterConfigItem)button.DataContext;
                
                CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
                if (viewModel?.MoveParameterConfigUpCommand?.CanExecute(item) == true)
                {
                    viewModel.MoveParameterConfigUpCommand.Execute(item);
                }
            }
        }

        private void MoveParameterConfigDown_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button != null && button.DataContext is ParameterConfigItem)
            {
                ParameterConfigItem item = (ParameterConfigItem)button.DataContext;
                
                CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
                if (viewModel?.MoveParameterConfigDownCommand?.CanExecute(item) == true)
                {
                    viewModel.MoveParameterConfigDownCommand.Execute(item);
                }
            }
        }

        private void MoveRegionConfigUp_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button != null && button.DataContext is RegionConfigItem)
            {
                RegionConfigItem item = (RegionConfigItem)button.DataContext;
                
                CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
                if (viewModel?.MoveRegionConfigUpCommand?.CanExecute(item) == true)
                {
                    viewModel.MoveRegionConfigUpCommand.Execute(item);
                }
            }
        }

        private void MoveRegionConfigDown_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button != null && button.DataContext is RegionConfigItem)
            {
                RegionConfigItem item = (RegionConfigItem)button.DataContext;
                
                CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
                if (viewModel?.MoveRegionConfigDownCommand?.CanExecute(item) == true)
                {
                    viewModel.MoveRegionConfigDownCommand.Execute(item);
                }
            }
        }

        private void ImportButton_Click(object sender, RoutedEventArgs e)
        {
            CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
            if (viewModel?.ImportSettingsCommand?.CanExecute(null) == true)
            {
                viewModel.ImportSettingsCommand.Execute(null);
            }
        }

        private void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
            if (viewModel?.ExportSettingsCommand?.CanExecute(null) == true)
            {
                viewModel.ExportSettingsCommand.Execute(null);
            }
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            // SourceInitialized fires once the native window handle exists but before the window
            // is shown, so restoring here avoids a visible jump from the default position.
            RvCameraPlanner.App.WindowStateHelper.LoadWindowPosition(this, WindowId);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Saving in Closing captures the position whether the window closes through OK, which
            // calls Close, or through the title bar.
            RvCameraPlanner.App.WindowStateHelper.SaveCurrentPos(this, WindowId);
        }

        private void HelpLink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Each link handler ignores the event's own Uri and opens a string from StringPool
            // instead, so the target comes from that pool entry, not from the hyperlink markup.
            BrowserHelper.OpenUrl(StringPool.GetString30());
        }

        private void DocumentationLink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            BrowserHelper.OpenUrl(StringPool.GetString31());
        }

        private void ReleaseNotesLink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            BrowserHelper.OpenUrl(StringPool.GetString32());
        }

        private void SupportLink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            BrowserHelper.OpenUrl(StringPool.GetString33());
        }

        private void ManualLink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            BrowserHelper.OpenUrl(StringPool.GetString34());
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            CategoryViewModel viewModel = this.DataContext as CategoryViewModel;
            if (viewModel != null)
            {
                // Reset goes straight to the view model, with no command or CanExecute check in
                // this handler.
                viewModel.ResetToDefaults();
            }
        }
    }
}
