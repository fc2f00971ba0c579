/*
 * Lets the user edit the shared Revit link list in place. A deep-copied snapshot is taken when the
 * window opens. Closing any way other than OK rolls the list back to that snapshot, and Refresh
 * reloads the links from the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GardaTra;
using RvDeepClean;
using RvDeepClean.DataModels;

namespace KeepLinks
{
  public partial class KeepRevitLinksWindow : Window
  {
    private List<LinkItem> originalLinks;
    /// <summary>
    /// Starts true, so closing from the title bar also restores the snapshot.
    /// </summary>
    private bool restoreOnClose = true;
    public KeepRevitLinksWindow()
    {
      InitializeComponent();

      var initColl = RvDeepClean.App.Data.RvtLinksVM.LinkCollection.ToList();
      // A deep copy is needed because edits to the bound LinkItem objects would otherwise change
      // the snapshot too.
      originalLinks = UtilityHelper.DeepCopy<List<LinkItem>>(initColl);

      DataContext = RvDeepClean.App.Data.RvtLinksVM;
    }

    private void okButton_Click(object sender, RoutedEventArgs e)
    {
      restoreOnClose = false;
      this.Close();
    }

    //关闭窗口时执行以下方法
    private void Window_Closed(object sender, EventArgs e)
    {
      if (restoreOnClose)
      {
        RvDeepClean.App.Data.RvtLinksVM.RestoreLinkCollection(originalLinks);
      }
    }

    private void refreshButton_Click(object sender, RoutedEventArgs e)
    {
      RvDeepClean.App.Data.RvtLinksVM.UpdateLinks();
    }

    private void cancelButton_Click(object sender, RoutedEventArgs e)
    {
      restoreOnClose = true;   
      this.Close();
    }
  }
}
