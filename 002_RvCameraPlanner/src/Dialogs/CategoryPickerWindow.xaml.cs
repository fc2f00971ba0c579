/*
 * Modal picker bound to a caller-supplied CategoryViewModel. It clears the search text when built
 * and moves keyboard focus to the search box once, after the first load. On OK it marks the grid's
 * selected category rows as selected and closes with a true dialog result.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RelayCommands;
using RvCameraPlanner.WPF.ViewModels;

namespace Dialogs
{
    public partial class CategoryPickerWindow : Window
    {
        private readonly CategoryViewModel categoryViewModel;

        public CategoryPickerWindow(CategoryViewModel viewModel)
        {
            InitializeComponent();
            categoryViewModel = viewModel;
            DataContext = categoryViewModel;
            // Starts each opening with an empty search, because the view model comes from the
            // caller and may still hold older text.
            categoryViewModel.CategorySearchText = string.Empty;

            Loaded += OnWindowLoaded;
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            // Focus is queued through the dispatcher so it is set after the load pass. The handler
            // unhooks itself, so this runs only on the first load.
            Dispatcher.BeginInvoke(new System.Action(() =>
            {
                if (categoryTextBox != null)
                {
                    categoryTextBox.Focus();
                    System.Windows.Input.Keyboard.Focus(categoryTextBox);
                }
            }));
            Loaded -= OnWindowLoaded;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            var selected = categoryGrid.SelectedItems.Cast<RvCameraPlanner.WPF.DataModels.CategoryItem>().ToList();
            // With no row selected, OK does nothing and the window stays open.
            if (selected.Count == 0) return;
            foreach (var item in selected)
                item.IsSelected = true;
            DialogResult = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
