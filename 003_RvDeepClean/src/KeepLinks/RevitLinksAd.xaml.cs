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
    private List<LinkItem> linksToSave;
    private bool saveResult = true;
    public KeepRevitLinksWindow()
    {
      InitializeComponent();

      var initColl = RvDeepClean.App.Data.RvtLinksVM.LinkCollection.ToList();
      linksToSave = UtilityHelper.DeepCopy<List<LinkItem>>(initColl);

      DataContext = RvDeepClean.App.Data.RvtLinksVM;
    }

    private void SaveBnt_Click(object sender, RoutedEventArgs e)
    {
      saveResult = false;
      this.Close();
    }

    //关闭窗口时执行以下方法
    private void Window_Closed(object sender, EventArgs e)
    {
      if (saveResult)
      {
        RvDeepClean.App.Data.RvtLinksVM.RestoreLinkCollection(linksToSave);
      }
    }

    private void rfButton_Click(object sender, RoutedEventArgs e)
    {
      RvDeepClean.App.Data.RvtLinksVM.UpdateLinks();
    }

    private void DeleteBnt_Click(object sender, RoutedEventArgs e)
    {
      saveResult = true;   
      this.Close();
    }
  }
}
