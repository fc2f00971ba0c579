using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Reflection;
using Microsoft.Win32;
using Resources;
using GardaTra.DataModels;
using GardaTra.ViewModels;

namespace LicenseWindows
{
    public partial class ResultWindow
    {
        /// <summary>
        /// Created once per process, so every ResultWindow saves and restores its window token
        /// under the same key.
        /// </summary>
        private static readonly System.Guid _resultClosingHandlerId = System.Guid.NewGuid();
        public static Style CellStyle;
        public static Style ElementStyle;
        /// <summary>
        /// Static, so each new ResultWindow replaces the view model and host seen by all code in
        /// this class.
        /// </summary>
        public static ResultViewModel ViewModel;
        public static Licensing.LicenseManager Host;

        public ResultWindow(Licensing.LicenseManager main, System.Collections.Generic.List<System.ComponentModel.SortDescription> sortDescriptions = null, string saveSelectionCategory = null)
        {
            InitializeComponent();

            Host = main;

            // Create ViewModels
            ViewModel = new ResultViewModel(Host, saveSelectionCategory);

            // Set window data context
            this.DataContext = ViewModel;

            // No LogCollection? Shrink window and hide export buttons
            if (ViewModel.LogCollection.Count == 0)
            {
                ResizeMode = ResizeMode.NoResize;
                CopyButton.Visibility = Visibility.Collapsed;
                ExportButton.Visibility = Visibility.Collapsed;
                SelectButton.Visibility = Visibility.Collapsed;
                ShowButton.Visibility = Visibility.Collapsed;
                foreach (var rowDefinition in RootGrid.RowDefinitions)
                {
                    // Rows are matched by name against the cached text; a row with no matching
                    // name keeps its XAML height.
                    if (rowDefinition.Name == StringCache.GetText72())
                    {
                        rowDefinition.Height = (new GridLength(0, GridUnitType.Pixel));
                    }
                }
            }
            else
            {
                foreach (var rowDefinition in RootGrid.RowDefinitions)
                {
                    if (rowDefinition.Name == StringCache.GetText72())
                    {
                        rowDefinition.Height = (new GridLength(1, GridUnitType.Star));
                    }
                }
                this.ResizeMode = ResizeMode.CanResizeWithGrip;
                // Switched to Manual before the fixed 450 height is set, so content-driven sizing
                // from the XAML does not override it.
                this.SizeToContent = SizeToContent.Manual;  // Don't auto-size to content

                this.Height = 450;
            }

            // Apply the initial sort descriptions
            if (sortDescriptions != null)
            {
                foreach (var sortDescription in sortDescriptions)
                {
                    // Applied in list order, so the first description is the primary sort key and
                    // later ones only break ties.
                    ViewModel.ResultView.SortDescriptions.Add(sortDescription);
                }
            }

            ViewModel.ResultView.Refresh();

            // Set styles for bound data grid
            // Get the executing assembly
            var thisAssembly = Assembly.GetExecutingAssembly();

            // Get the assembly name
            var myAssemblyName = thisAssembly.GetName().Name;

            // Construct the URI for the shared ResourceDictionary
            var uri = new Uri(StringCache.GetText73() + myAssemblyName + StringCache.GetText74(), UriKind.Relative);

            // Create a ResourceDictionary from the URI
            var resourceDictionary = new ResourceDictionary { Source = uri };

            // Get the data grid styles
            ElementStyle = resourceDictionary[StringCache.GetText75()] as Style;
            // The "as" casts give null when a key is missing or is not a Style, and the generated
            // columns then keep their default look.
            CellStyle = resourceDictionary[StringCache.GetText76()] as Style;
        }

        private void OnClosingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Saved only when there are entries, matching the same condition in OnWindowActivated.
            if (ViewModel.LogCollection.Any())
                Host.SaveWindowTokenById(this, _resultClosingHandlerId);

            // Any exception from restoring the owner is discarded, so the window still closes.
            try
            {
                App.TypeCallbacks.ShutdownHelper.RestoreOwner(Host.OwnerHandle);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        // onActivated handler
        private void OnWindowActivated(object sender, EventArgs e)
        {
            if (ViewModel.LogCollection.Any())
                Host.RestoreWindowTokenById(this, _resultClosingHandlerId);
        }

        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        // Results DataGrid column styles
        private void OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Custom Headers for Selected Properties
            // The Header is specified by passing the Display Name into the "Header" parameter of a DisplayName annotation.
            var displayName = GetDisplayName(e.PropertyDescriptor);
            if (!string.IsNullOrEmpty(displayName)) e.Column.Header = displayName;

            // Define style and alignment of column contents
            if (!(e.Column is DataGridTextColumn dataColumn)) return;
            dataColumn.ElementStyle = ElementStyle;
            dataColumn.CellStyle = CellStyle;
        }

        // Retrieve display name attribute from the property
        public static string GetDisplayName(object obj)
        {
            switch (obj)
            {
                case PropertyDescriptor descriptor:
                {
                    if (!(descriptor.Attributes[typeof(DisplayNameAttribute)] is DisplayNameAttribute attribute)) return null;
                    return attribute != DisplayNameAttribute.Default ? attribute.DisplayName : null;
                }
                case PropertyInfo info:
                {
                    {
                        var attributes = info.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                        // The first non-default DisplayName found wins.
                        foreach (var t in attributes)
                        {
                            if (!(t is DisplayNameAttribute attribute) || attribute == DisplayNameAttribute.Default) continue;
                            return attribute.DisplayName;
                        }

                        break;
                    }
                }
            }

            // Any object that is neither a PropertyDescriptor nor a PropertyInfo has no display
            // name.
            return null;
        }

        // Export results to CSV
        private void ExportResultsButtonClick(object sender, RoutedEventArgs e)
        {
            // Configure save file dialog box
            var saveDlg = new SaveFileDialog
            {
                FileName = StringCache.GetText77(),
                Filter = StringCache.GetText78()
            };

            // Show save file dialog box
            if (saveDlg.ShowDialog() != true) return;

            // Check if file is read-only
            var checkFilePath = saveDlg.FileName;
            // The read-only check applies only to existing files; a new path goes straight to
            // writing.
            if (File.Exists(checkFilePath) && new FileInfo(checkFilePath).IsReadOnly)
            {
                System.Windows.MessageBox.Show(StringCache.GetText79());
                return;
            }

            // Select all cells, copy them, and deselect
            ResultGrid.SelectAllCells();
            ResultGrid.ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;
            ApplicationCommands.Copy.Execute(null, ResultGrid);
            ResultGrid.UnselectAllCells();
            var delimited = System.Windows.Clipboard.GetData(System.Windows.DataFormats.CommaSeparatedValue);
            // If the clipboard holds no CSV data, an empty file is still written.
            File.WriteAllText(saveDlg.FileName, (string)delimited ?? string.Empty);
            System.Windows.MessageBox.Show(StringCache.GetText80());
        }

        // Export bound data grid to CSV
        private void ExportDataGridButtonClick(object sender, RoutedEventArgs e)
        {
            // Configure save file dialog box
            var saveDlg = new SaveFileDialog
            {
                FileName = StringCache.GetText81(),
                Filter = StringCache.GetText82()
            };

            // Show save file dialog box
            if (saveDlg.ShowDialog() != true) return;

            // Check if file is read-only
            var checkFilePath = saveDlg.FileName;
            if (File.Exists(checkFilePath) && new FileInfo(checkFilePath).IsReadOnly)
            {
                System.Windows.MessageBox.Show(StringCache.GetText79());
                return;
            }
            App.TypeCallbacks.LicenseService.ExportToCsv<ResultItem>(ResultGrid, saveDlg.FileName);
            System.Windows.MessageBox.Show(StringCache.GetText80());
        }

        // Go to selected element in Revit UI
        private void GoToSelectedElementButtonClick(object sender, RoutedEventArgs e)
        {
            if (ResultGrid.SelectedItems.Count < 1)
            {
                System.Windows.MessageBox.Show(StringCache.GetText83());
                return;
            }

            // Add the ElementId of each selected item to a list
            var ids = new System.Collections.Generic.List<Autodesk.Revit.DB.ElementId>();
            foreach (var item in ResultGrid.SelectedItems)
            {
                // Only ResultItem rows add ids; any other row type is skipped.
                switch (item)
                {
                // Cast each item as an ResultItem from the LogCollection
                case ResultItem resultItem:
                    ids.Add(new Autodesk.Revit.DB.ElementId(resultItem.Id));
                    break;
                }
            }

            // Assign ElementId collection to Selection object
            Host.ActiveUiDocument.Selection.SetElementIds(ids);
        }

        // Go to selected element in Revit UI and isolate each selected element
        private void IsolateSelectedElementButtonClick(object sender, RoutedEventArgs e)
        {
            if (ResultGrid.SelectedItems.Count < 1)
            {
                System.Windows.MessageBox.Show(StringCache.GetText83());
                return;
            }
            // Add the ElementId of each selected item to a list
            var ids = new System.Collections.Generic.List<Autodesk.Revit.DB.ElementId>();
            foreach (var item in ResultGrid.SelectedItems)
            {
                switch (item)
                {
                // Cast each item as an ResultItem from the LogCollection
                case ResultItem logCollectionResultItem:
                {
                    // Make sure ResultItem has an ElementId
                    if (logCollectionResultItem.Id <= 0) continue;

                    var elementId = new Autodesk.Revit.DB.ElementId(logCollectionResultItem.Id);

                    // Skip ids without an element in the document
                    var element = Host.ActiveDocument.GetElement(elementId);
                    if (element == null) continue;

                    ids.Add(elementId);
                    break;
                }
                }
            }

            // When every selected row was filtered out, the view and the selection stay unchanged.
            if (ids.Count == 0)
            {
                System.Windows.MessageBox.Show(StringCache.GetText84());
                return;
            }

            // Show the elements and assign ElementId collection to Selection object
            Host.ActiveUiDocument.ShowElements(ids);
            Host.ActiveUiDocument.Selection.SetElementIds(ids);
        }
    }
}
