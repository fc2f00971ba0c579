/*
 * Main settings window for the deep clean, with controls bound to App.Data.MainVM. The purge
 * button checks the document's state, then hands the request to App.PurgeScheduler and closes the
 * window. Settings can be exported to or imported from JSON, and an import swaps App.Data and
 * rebinds. Risky options show a warning, offer a help page, and are then forced back off. On
 * closing, the window saves its position and last tab for the next opening; Select all and Select
 * none walk the first three tabs to toggle their check boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using RvDeepClean.DataModels;
using RvDeepClean.Models;
using RvDeepClean.Views;
using GardaTra;
using GardaTra.Controls;
using GardaTra.Dialog;
using GardaTra.Json;
using KeepLinks;
using StringTable = App.Strings.StringTable;
using GardaTra.Services.RevitFailures;
using System.Windows.Media;
using RvDeepClean_Main.Models;
using System.Threading.Tasks;

namespace RvDeepClean
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  [Obfuscation(Exclude = true)]
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Set only once content has rendered. It keeps the delete-empty-tags handler from reacting to
    /// Checked events raised while bindings first load.
    /// </summary>
    private bool _fullyLoaded = false;

    public MainWindow()
    {
      InitializeComponent();

      SetContext();

      TryEnableSpellCheck(viewNamesTextBox);
      
    }

    private void purgeButton_Click(object sender, RoutedEventArgs e)
    {
      // The purge runs only after the user confirms that elements will be deleted permanently and
      // that the model is backed up.
      var messageBoxText = "模型清理操作将永久删除模型中的多余元素以达到清理文件的目的。\n" +
                           "所有进行了清理的设置都将被执行，如果你没有勾选它，它将不会被执行。\n" +
                           "请务必确认你的模型已经做好备份，然后再执行。\n" +
                           "\n" +
                           "是否确认操作模型";
      MessageBoxResult messResult = System.Windows.MessageBox.Show(messageBoxText, "模型清理确认", MessageBoxButton.YesNo, MessageBoxImage.Information);

      if (messResult is MessageBoxResult.No) return;

      var projectPath = App.Context.RvtDoc.PathName;
      // An empty or blank PathName means the document has never been saved, so the purge is
      // refused.
      if (projectPath is null || projectPath.Trim().Length == 0)
      {
        string unsavedDocMes = "文档未保存，请保存后再执行清理";
        System.Windows.MessageBox.Show(unsavedDocMes, "文档操作提示", MessageBoxButton.OK, MessageBoxImage.Warning);
      }
      else
      {
        // Saving over the current file needs it to be writable. With Save As the original is not
        // overwritten, so the read-only check is skipped.
        if (App.Data.MainVM.SaveFile && !App.Data.MainVM._SaveAs)
        {
          var f = new FileInfo(projectPath);
          if (f.IsReadOnly)
          {
            string readonlyMessage = "文档为只读状态，无法继续清理";
            System.Windows.MessageBox.Show(readonlyMessage, "文档操作提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
          }
        }

        if (App.Data.MainVM._SaveAs)
        {
          var nFileName = App.Data.MainVM.NewFileName;
          // Save As needs a new name that is not blank; whitespace alone counts as blank.
          if (nFileName is null || nFileName.Trim().Length == 0)
          {
            var messageText = "“另存为”操作无法进行，因为新项目名称不可用。\n请输入模型的名称。\n\n请尝试检查你是否取消选中“另存为”的清理设定";
            System.Windows.MessageBox.Show(messageText, "文档操作提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
          }
        }
        App.PurgeScheduler.Raise(StringTable.Text17());
        // Setting Executed makes Window_Closed show the completion message once Close runs.
        App.Data.Executed = true;
        this.Close();
      }
    }

    private void exportSettingsButton_Click(object sender, RoutedEventArgs e)
    {
      SaveFileDialog dialog = new SaveFileDialog();
      dialog.FileName = "mysettings";
      dialog.Filter = "json文件|*.json";

      if (dialog.ShowDialog() == true)
      {
        var filePath = dialog.FileName;
        // An existing read-only file is refused rather than overwritten.
        if (File.Exists(filePath))
        {
          var f = new FileInfo(filePath);
          if (f.IsReadOnly)
          {
            System.Windows.MessageBox.Show("只读文件无法覆盖，更改文件另保存");
            return;
          }
        }

        SettingsSerializer.Serialize(dialog.FileName, App.Data);
      }
    }
    private void importSettingsButton_Click(object sender, RoutedEventArgs e)
    {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.FileName = "mysettings";
      dialog.Filter = "json文件|*.json";

      if (dialog.ShowDialog() == true)
      {
        // Held true while the file is deserialized and applied. App.IsImporting is shared static
        // state that other code can read.
        App.IsImporting = true;

        var appSettings = SettingsSerializer.Deserialize<AppData>(dialog.FileName, App.Context.JsonSerializerOptions);
        // A null result leaves the current settings untouched.
        if (appSettings is null)
        {
          System.Windows.MessageBox.Show("配置文件解析失败，请检查文件结构", "配置错误", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        else
        {
          App.Data = appSettings;
          // The DataContext must be reset, because it still points at the MainVM of the replaced
          // AppData.
          SetContext();
        }

        App.IsImporting = false;
      }
    }

    private void SetContext()
    {
      DataContext = App.Data.MainVM;
    }
    private void Window_Closed(object sender, EventArgs e)
    {
      WindowStateSaver.SetForegroundWindow(App.Context.MainWindowHandle);
      if (App.Data.Executed)
      {
        var messageBoxText = "清理已完成。\n\n如果 Revit 崩溃或遇到清理问题，请联系我们，以便我们继续改进！";
        MessageBox.Show(messageBoxText, "设置“模型清理”已完成。", MessageBoxButton.OK, MessageBoxImage.Information);
        // Executed is reset after the message, so a later close without purging shows nothing.
        App.Data.Executed = false;
      }
    }

    private void Window_Closing(object sender, CancelEventArgs e)
    {
      App.Context.UpdateViewPosition(this);
      // The field is static, so the tab index outlives this window and is applied when the next
      // MainWindow loads.
      uiTabIndex = mainTabControl.SelectedIndex;
    }
    private void Window_SourceInitialized(object sender, EventArgs e)
    {
      App.Context.SetViewPosition(this);
    }

    private void TabItem_MouseMove_1(object sender, MouseEventArgs e)
    {

    }

    private void purgeFamiliesCheckbox_Checked(object sender, RoutedEventArgs e)
    {
      var messageBoxText = "清理族文件很危险，因为你可能会在之后不再拥有相关族了，或者破坏了正在工作的邻近团队。并且除非做了备份，否则现有操作将无法撤销此操作。\n\n" + "查看任务管理员来了解如何删除项目的详细信息";
      MessageBoxResult messageBoxResult = System.Windows.MessageBox.Show(messageBoxText, "清理族文件的风险", MessageBoxButton.YesNo, MessageBoxImage.Information);

      if (messageBoxResult == MessageBoxResult.Yes)
      {
        string link = "http://help.autodesk.com/view/RVT/2018/CHS/?guid=GUID-FF223FD9-09BB-431A-B9F2-D63357BC8691";   
        try
        {
          UtilityHelper.OpenLink(link);
        }
        catch (Exception ex)
        {
          System.Windows.MessageBox.Show(string.Format("找不到对应链接，请手动访问" + link));
        }
      }

      // The box is unchecked whatever the answer, so this option cannot stay on from the window.
      CheckBox cb = sender as CheckBox;
      cb.IsChecked = false;
    }

    private void suggestionButton_Click(object sender, RoutedEventArgs e)
    {
      string link = "https://docs.example/deepclean/help";
      try
      {
        UtilityHelper.OpenLink(link);
      }
      catch (Exception ex)
      {
        System.Windows.MessageBox.Show(string.Format(StringTable.Text30()));
      }
    }

    //设置上次关闭窗口时停留的选项卡

    private static int uiTabIndex = -1 ;

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // -1 means no MainWindow has closed yet in this session, so the default tab is kept.
      if (uiTabIndex != -1)
      {
        mainTabControl.SelectedIndex = uiTabIndex;
      }

      if (PluginContext.PositionService != null)
      {
        // Runs after SetViewPosition restored the saved position, pulling the window back if it
        // lies off screen.
        PluginContext.PositionService.KeepOnScreen();
      }
    }
    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape) Close();
    }

    private void cadFilesExplorerCheckbox_Checked(object sender, RoutedEventArgs e)
    {
      var messageBoxText = "清理 CAD 文件很危险，因为你可能会在之后不再拥有它们，或者破坏了正在工作的邻近团队。并且恢复的唯一方法是撤销，这可能不起作用，并且会覆盖 1000 个操作。\n" +
                           "\n" + "有关正在使用此功能的强大功能的更多详细信息，请参考此链接";
      var messageBoxResult = System.Windows.MessageBox.Show(messageBoxText, " 清理导入的 CAD 文件的风险", MessageBoxButton.YesNo, MessageBoxImage.Information);
      if (messageBoxResult == MessageBoxResult.Yes)
      {
        string link = "http://help.autodesk.com/view/RVT/2018/CHS/?guid=GUID-4B54AD23-B4D3-43AD-B6BD-B0F1E19FD8CF";
        try
        {
          UtilityHelper.OpenLink(link);
        }
        catch (Exception ex)
        {
          System.Windows.MessageBox.Show(string.Format("找不到对应链接，请手动访问" + link));
        }
      }

      CheckBox cb = sender as CheckBox;
      cb.IsChecked = false;
    }
    private void batchTransmitCheckbox_Checked(object sender, RoutedEventArgs e)
    {
      var messageBoxText = "清理批量传输的设置可能会导致未成功更新中央文件。\n\n" +
                           "在进行清理操作前，你可能需要进行一次设置备份。\n\n" +
                           "请查阅下面的链接，获取关于“模型传输设置”功能的更多细节";
      var messageBoxResult = System.Windows.MessageBox.Show(messageBoxText, "批量传输风险警告", MessageBoxButton.YesNo, MessageBoxImage.Information);

      if (messageBoxResult == MessageBoxResult.Yes)
      {
        string link = "http://help.autodesk.com/view/RVT/2018/CHS/?guid=GUID-35E485B5-17B7-473C-B82E-245FB0E46DBC";
        try
        {
          UtilityHelper.OpenLink(link);
        }
        catch (Exception ex)
        {
          System.Windows.MessageBox.Show(string.Format("找不到对应链接，请手动访问" + link));
        }
      }

      CheckBox cb = sender as CheckBox;
      cb.IsChecked = false;
    }

    private void keepRevitLinksButton_Click(object sender, RoutedEventArgs e)
    {
      
      KeepRevitLinksWindow subWindow = new KeepRevitLinksWindow();  
      subWindow.Owner = this;
      subWindow.ShowDialog();
    }

    private void TryEnableSpellCheck(System.Windows.Controls.TextBox textBox)
    {
      try
      {
        SpellCheck.SetIsEnabled(textBox, true);
      }
      catch (Exception ex)
      {
        // If enabling spell check throws, it is turned off so the window still opens.
        SpellCheck.SetIsEnabled(textBox, false);
      }
    }

    private void DeleteEmptyTagsCheckBox_Checked(object sender, RoutedEventArgs e)
    {
      //处理原因：由于隐藏的选项卡也会调用该Checked事件
      if ( !_fullyLoaded || !IsLoaded || Visibility != Visibility.Visible) return;   
             
      var viewName = StringTable.Text37();
      // The dialog is shown only when a view with that name does not exist yet.
      if (PurgeHelpers.ViewExists(viewName)) return;
      TagitizeAd subWindow = new TagitizeAd(viewName);
      subWindow.Owner = this;
      subWindow.ShowDialog();
    }
    private void Window_ContentRendered(object sender, EventArgs e)
    {
      _fullyLoaded = true;
    }

    private async void selectAllButton_Click(object sender, RoutedEventArgs e)
    {
      await SetAllCheckBoxesAsync(true);
    }

    private async void selectNoneButton_Click(object sender, RoutedEventArgs e)
    {
      await SetAllCheckBoxesAsync(false);
    }

    private async Task SetAllCheckBoxesAsync(bool isChecked)
    {
      var originalTabIndex = mainTabControl.SelectedIndex;

      // Stops at three tabs, or earlier if the control has fewer. For example, with two tabs only
      // indices 0 and 1 are visited.
      for (int i = 0; i < 3 && i < mainTabControl.Items.Count; i++)
      {
        // A WPF TabControl keeps only the selected tab's content in the visual tree. Each tab is
        // therefore selected, given 50 ms and laid out before it is searched.
        mainTabControl.SelectedIndex = i;
        
        await Task.Delay(50);

        mainTabControl.UpdateLayout();

        if (mainTabControl.Items[i] is TabItem { Content: DependencyObject content })
        {
          var checkBoxes = FindVisualChildren<CheckBox>(content);
          foreach (var checkBox in checkBoxes)
          {
            // These three boxes keep their state. The family purge box has its own warning flow
            // that unchecks it.
            if (checkBox.Name == "purgeFamiliesCheckbox" 
              || checkBox.Name == "dismissWarningsCheckBox" 
              || checkBox.Name == "dismissErrorsCheckBox") continue;
            
            checkBox.IsChecked = isChecked;
          }
        }
      }

      // Returns to the tab the user was on before the sweep.
      mainTabControl.SelectedIndex = originalTabIndex;
    }

    /// <summary>
    /// Depth-first search that returns matches in visual tree order, including matches nested
    /// inside other matches. A null parent gives an empty list.
    /// </summary>
    private List<T> FindVisualChildren<T>(DependencyObject parent) where T : DependencyObject
    {
      var children = new List<T>();
      if (parent == null) return children;

      int childCount = VisualTreeHelper.GetChildrenCount(parent);
      for (int i = 0; i < childCount; i++)
      {
        DependencyObject child = VisualTreeHelper.GetChild(parent, i);
        if (child != null)
        {
          if (child is T typedChild)
          {
            children.Add(typedChild);
          }
          children.AddRange(FindVisualChildren<T>(child));
        }
      }
      return children;
    }
  }
}
