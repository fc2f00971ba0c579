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
        private CameraConfigCard selectedCard;
        private bool isImperial;

        public CategoryViewModel(Document document)
        {
            this.document = document;
            Categories = CameraExtensions.GetCategoryItems(document);
            foreach (var category in Categories) category.PropertyChanged += (sender, e) => OnPropertyChanged(nameof(SelectedCategories));
            FilledRegionTypes = CameraExtensions.GetFilledRegionTypes(document);
            LineStyleNames = FilledRegion.GetValidLineStyleIdsForFilledRegion(document).Select(id => document.GetElement(id)?.Name).ToList();
            Load(AppSettings.GetForDocument(document));
            OkCommand = new RelayCommand(Save);
            AddCardCommand = new RelayCommand(AddCard);
            AddConfigCommand = new RelayCommand(AddConfig, () => SelectedCard != null);
            AddCategoryCommand = new ParameterRelayCommand<IList>(items => SetSelected(items, true), items => items?.Count > 0);
            RemoveCategoryCommand = new ParameterRelayCommand<IList>(items => SetSelected(items, false), items => items?.Count > 0);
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
        /// The card being edited, which new config lines go to: the first card, or the one added
        /// last. Every control that shows a card's value is refreshed when it changes.
        /// </summary>
        public CameraConfigCard SelectedCard
        {
            get => selectedCard;
            set
            {
                selectedCard = value;
                ParameterNames = value == null ? new List<ParameterNameItem>() : CameraExtensions.GetParameterNamesForCategory(document, value.CameraCategory);
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// The selected card's camera category; the parameter names follow it.
        /// </summary>
        public BuiltInCategory CameraCategory
        {
            get => SelectedCard?.CameraCategory ?? default;
            set
            {
                if (SelectedCard == null) return;
                SelectedCard.CameraCategory = value;
                // Selecting the card again reads the new category's parameter names.
                SelectedCard = SelectedCard;
            }
        }

        /// <summary>
        /// Whether the selected card's regions are sized by typed values or by the camera's
        /// parameters; the grid that applies is shown.
        /// </summary>
        public RegionConfigurationMode RegionConfigMode
        {
            get => SelectedCard?.RegionConfigMode ?? RegionConfigurationMode.CustomValues;
            set
            {
                if (SelectedCard == null) return;
                SelectedCard.RegionConfigMode = value;
                OnPropertyChanged();
            }
        }

        public List<FilledRegionItem> FilledRegionTypes { get; }

        /// <summary>
        /// The names of the line styles a filled region may be drawn with.
        /// </summary>
        public List<string> LineStyleNames { get; }

        /// <summary>
        /// The parameter names of the instances and types of the selected card's category.
        /// </summary>
        public List<ParameterNameItem> ParameterNames { get; private set; }

        /// <summary>
        /// The host document and the documents of its loaded links; the checked ones are searched
        /// for obstacles when ObstructionDetectionMode is SelectedDocuments.
        /// </summary>
        public List<DocumentItem> Documents { get; private set; }

        /// <summary>
        /// Lengths are stored in metres; with imperial units they are shown and typed in feet.
        /// </summary>
        public bool IsImperial
        {
            get => isImperial;
            set
            {
                isImperial = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public bool IsMetric { get => !IsImperial; set => IsImperial = !value; }

        public string LengthUnit => LabelUtils.GetLabelForUnit(IsImperial ? UnitTypeId.Feet : UnitTypeId.Meters);

        public double ElevationOffsetFromLevel { get => ToDisplayLength(Settings.ElevationOffsetFromLevel); set => Settings.ElevationOffsetFromLevel = ToMeters(value); }

        public double OffsetFromCameraLevel { get => ToDisplayLength(Settings.OffsetFromCameraLevel); set => Settings.OffsetFromCameraLevel = ToMeters(value); }

        public double XRegionOffsetDistance
        {
            get => ToDisplayLength(SelectedCard?.XRegionOffsetDistance ?? 0);
            set { if (SelectedCard != null) SelectedCard.XRegionOffsetDistance = ToMeters(value); }
        }

        public double YRegionOffsetDistance
        {
            get => ToDisplayLength(SelectedCard?.YRegionOffsetDistance ?? 0);
            set { if (SelectedCard != null) SelectedCard.YRegionOffsetDistance = ToMeters(value); }
        }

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
        public ICommand AddCategoryCommand { get; }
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
            Documents = CameraExtensions.GetDocumentNamesWithLinks(document);
            foreach (var item in Documents)
                item.IsSelected = settings.SelectedDocumentNames.Contains(item.Name);
            foreach (var category in Categories)
                category.IsSelected = settings.ObstacleCategories.Contains(category.BuiltInCategory);
            SelectedCard = settings.CameraConfigCards.FirstOrDefault();
        }

        private void Save()
        {
            Settings.ObstacleCategories = SelectedCategories.Select(c => c.BuiltInCategory).ToList();
            Settings.SelectedDocumentNames = Documents.Where(d => d.IsSelected).Select(d => d.Name).ToList();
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

        private static void SetSelected(IList items, bool isSelected)
        {
            foreach (var item in items.OfType<CategoryItem>().ToList()) item.IsSelected = isSelected;
        }

        private double ToDisplayLength(double meters) => IsImperial ? CameraExtensions.MetersToFeet(meters) : meters;

        private double ToMeters(double length) => IsImperial ? CameraExtensions.FeetToMeters(length) : length;

        private static bool CanMove<T>(IList<T> list, T item, int step)
        {
            int index = list?.IndexOf(item) ?? -1;
            return index >= 0 && index + step >= 0 && index + step < list.Count;
        }

        private static void Move<T>(IList<T> list, T item, int step)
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
