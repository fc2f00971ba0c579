using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Autodesk.Revit.DB;
using CameraFieldOfView;
using Dialogs;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RelayCommands;
using RvCameraPlanner.Enums;
using RvCameraPlanner.Objects;
using RvCameraPlanner.WPF.DataModels;
using ViewModelInfrastructure;

namespace RvCameraPlanner.WPF.ViewModels
{
    /// <summary>
    /// The settings dialog's data: the document's camera cards, the card being edited, and the
    /// model categories that block a camera's view. Edits change the document's settings; OK
    /// stores them in the document.
    /// </summary>
    public class CategoryViewModel : NotifyPropertyBase
    {
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            Converters = new List<JsonConverter> { new StringEnumConverter() },
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.Indented
        };

        private readonly Document document;
        private string categorySearchText = string.Empty;

        public CategoryViewModel(Document document)
        {
            this.document = document;
            Categories = CameraExtensions.GetCategoryItems(document);
            Load(AppSettings.GetForDocument(document));
            OkCommand = new RelayCommand(Save);
            AddCardCommand = new RelayCommand(AddCard);
            AddConfigCommand = new RelayCommand(AddConfig, () => SelectedCard != null);
            RemoveCategoryCommand = new ParameterRelayCommand<IList>(RemoveCategories, items => items?.Count > 0);
            DeleteRegionConfigCommand = new ParameterRelayCommand<RegionConfigItem>(item => SelectedCard.RegionConfigs.Remove(item), item => SelectedCard?.RegionConfigs.Contains(item) == true);
            DeleteParameterConfigCommand = new ParameterRelayCommand<ParameterConfigItem>(item => SelectedCard.ParameterConfigs.Remove(item), item => SelectedCard?.ParameterConfigs.Contains(item) == true);
            MoveRegionConfigUpCommand = new ParameterRelayCommand<RegionConfigItem>(item => Move(SelectedCard.RegionConfigs, item, -1), item => CanMove(SelectedCard?.RegionConfigs, item, -1));
            MoveRegionConfigDownCommand = new ParameterRelayCommand<RegionConfigItem>(item => Move(SelectedCard.RegionConfigs, item, 1), item => CanMove(SelectedCard?.RegionConfigs, item, 1));
            MoveParameterConfigUpCommand = new ParameterRelayCommand<ParameterConfigItem>(item => Move(SelectedCard.ParameterConfigs, item, -1), item => CanMove(SelectedCard?.ParameterConfigs, item, -1));
            MoveParameterConfigDownCommand = new ParameterRelayCommand<ParameterConfigItem>(item => Move(SelectedCard.ParameterConfigs, item, 1), item => CanMove(SelectedCard?.ParameterConfigs, item, 1));
            ImportSettingsCommand = new RelayCommand(Import);
            ExportSettingsCommand = new RelayCommand(Export);
        }

        public AppSettings Settings { get; private set; }

        /// <summary>
        /// The card that new config lines go to: the first card, or the one added last.
        /// </summary>
        public CameraConfigCard SelectedCard { get; set; }

        /// <summary>
        /// Every model category of the document; the selected ones block the view.
        /// </summary>
        public List<CategoryItem> Categories { get; }

        public IEnumerable<CategoryItem> SelectedCategories => Categories.Where(c => c.IsSelected);

        public string CategorySearchText
        {
            get => categorySearchText;
            set
            {
                categorySearchText = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(FilteredCategories));
            }
        }

        /// <summary>
        /// The categories whose name holds the search text, in any case.
        /// </summary>
        public List<CategoryItem> FilteredCategories =>
            Categories.Where(c => string.IsNullOrEmpty(CategorySearchText) || c.Name.IndexOf(CategorySearchText, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();

        public ICommand OkCommand { get; }
        public ICommand AddCardCommand { get; }
        public ICommand AddConfigCommand { get; }
        public ICommand RemoveCategoryCommand { get; }
        public ICommand DeleteRegionConfigCommand { get; }
        public ICommand DeleteParameterConfigCommand { get; }
        public ICommand MoveRegionConfigUpCommand { get; }
        public ICommand MoveRegionConfigDownCommand { get; }
        public ICommand MoveParameterConfigUpCommand { get; }
        public ICommand MoveParameterConfigDownCommand { get; }
        public ICommand ImportSettingsCommand { get; }
        public ICommand ExportSettingsCommand { get; }

        /// <summary>
        /// Opens the category picker; the categories picked there become selected.
        /// </summary>
        public void SelectCategories(Window owner)
        {
            new CategoryPickerWindow(this) { Owner = owner }.ShowDialog();
            OnPropertyChanged(nameof(SelectedCategories));
        }

        /// <summary>
        /// Starts the document's settings again from the defaults, with one default card.
        /// </summary>
        public void ResetToDefaults()
        {
            var settings = new AppSettings();
            settings.CameraConfigCards.Add(CameraExtensions.CreateDefaultCameraConfigCard());
            Load(settings);
        }

        private void Load(AppSettings settings)
        {
            Settings = settings;
            SelectedCard = settings.CameraConfigCards.FirstOrDefault();
            foreach (var category in Categories)
                category.IsSelected = settings.ObstacleCategories.Contains(category.BuiltInCategory);
            OnPropertyChanged(nameof(Settings));
            OnPropertyChanged(nameof(SelectedCategories));
        }

        private void Save()
        {
            Settings.ObstacleCategories = SelectedCategories.Select(c => c.BuiltInCategory).ToList();
            AppSettings.SetForDocument(document, Settings);
            FieldOfViewBuilder.SaveSettings(document, Settings);
        }

        private void AddCard()
        {
            var card = CameraExtensions.CreateDefaultCameraConfigCard();
            Settings.CameraConfigCards.Add(card);
            SelectedCard = card;
        }

        /// <summary>
        /// Adds a default line of the kind the card's mode uses.
        /// </summary>
        private void AddConfig()
        {
            var defaults = CameraExtensions.CreateDefaultCameraConfigCard();
            if (SelectedCard.RegionConfigMode == RegionConfigurationMode.Parameters) SelectedCard.ParameterConfigs.Add(defaults.ParameterConfigs[0]);
            else SelectedCard.RegionConfigs.Add(defaults.RegionConfigs[0]);
        }

        private void RemoveCategories(IList items)
        {
            foreach (var item in items.OfType<CategoryItem>().ToList()) item.IsSelected = false;
            OnPropertyChanged(nameof(SelectedCategories));
        }

        private static bool CanMove<T>(List<T> list, T item, int step)
        {
            int index = list?.IndexOf(item) ?? -1;
            return index >= 0 && index + step >= 0 && index + step < list.Count;
        }

        private static void Move<T>(List<T> list, T item, int step)
        {
            int index = list.IndexOf(item);
            list.RemoveAt(index);
            list.Insert(index + step, item);
        }

        private void Import()
        {
            var dialog = new OpenFileDialog { DefaultExt = ".json" };
            if (dialog.ShowDialog() == true) Load(JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(dialog.FileName), SerializerSettings));
        }

        private void Export()
        {
            var dialog = new SaveFileDialog { DefaultExt = ".json" };
            if (dialog.ShowDialog() == true) File.WriteAllText(dialog.FileName, JsonConvert.SerializeObject(Settings, SerializerSettings));
        }
    }
}
