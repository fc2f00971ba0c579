/*
 * Builds what a result view shows after a license check: a headline, a caption, an image and the
 * result list. CheckMode Normal picks one headline and image file, any other mode the other pair.
 * Results are copied once into an observable collection exposed with its default view.
 */
using App.TypeCallbacks;
using Resources;
using GardaTra.DataModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using ViewModelInfrastructure;

namespace GardaTra.ViewModels
{
  public class ResultViewModel : NotifyPropertyBase
  {
    ObservableCollection<ResultItem> _logCollection;
    public ObservableCollection<ResultItem> LogCollection
    {
      get
      {
        return _logCollection;
      }
      set
      {
        if (value != _logCollection)
        {
          _logCollection = value;
          OnPropertyChanged();
        }
      }
    }

    ICollectionView _resultView;
    public ICollectionView ResultView
    {
      get
      {
        return _resultView;
      }
    }

    BitmapImage _resultImage;
    public BitmapImage ResultImage
    {
      get
      {
        return _resultImage;
      }
      set
      {
        _resultImage = value;
        OnPropertyChanged();
      }
    }

    string _resultText;
    public string ResultText
    {
      get
      {
        return _resultText;
      }
      set
      {
        _resultText = value;
        OnPropertyChanged();
      }
    }

    string _subText;
    public string SubText
    {
      get
      {
        return _subText;
      }
      set
      {
        _subText = value;
        OnPropertyChanged();
      }
    }

    public ResultViewModel(Licensing.LicenseManager _RvbUtils, string subText)
    {
      // Fields are set directly, skipping notification, which matters little while nothing is
      // subscribed yet.
      _resultText = (_RvbUtils.CheckMode == LicenseMode.Normal) ?
        StringCache.GetText4555() : StringCache.GetText4554();
      string resources_file = (_RvbUtils.CheckMode == LicenseMode.Normal) ?
        StringCache.GetText4557() : StringCache.GetText4556();
      SubText = subText;
      string _assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
      _resultImage = new BitmapImage();
      // Settings made between BeginInit and EndInit are applied together when EndInit runs.
      _resultImage.BeginInit();
      // Joins a cached prefix, this assembly's simple name, a cached segment and the chosen file.
      _resultImage.UriSource = new Uri(StringCache.GetText179() + _assemblyName + StringCache.GetText4558() + resources_file);
      _resultImage.EndInit();

      // Add each item in the eventArgs collection to the viewable observable collection
      _logCollection = new ObservableCollection<ResultItem>(_RvbUtils.Results);
      // The default view is shared by every binding to this collection, so they see one current
      // item.
      _resultView = CollectionViewSource.GetDefaultView(_logCollection);
    }
  }
}
