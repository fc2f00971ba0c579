using Autodesk.Revit.DB;
using CameraFieldOfView;
using ViewModelInfrastructure;

namespace RvCameraPlanner.WPF.DataModels
{
    /// <summary>
    /// A choice of view filter by name. The placeholder stands for no filter and is empty.
    /// </summary>
    public class ParameterFilterOption
    {
        public ParameterFilterOption(string name, bool isPlaceholder)
        {
            Name = name;
            IsEmpty = isPlaceholder;
        }

        public string Name { get; }
        public bool IsEmpty { get; }
    }

    /// <summary>
    /// A model category offered in the category lists; IsSelected marks the ones chosen, and
    /// its change is raised.
    /// </summary>
    public class CategoryItem : NotifyPropertyBase
    {
        private bool isSelected;

        public CategoryItem(Category category)
        {
            Name = category.Name;
            BuiltInCategory = (BuiltInCategory)ElementGeometryHelper.GetIdValue(category.Id);
        }

        public string Name { get; }
        public BuiltInCategory BuiltInCategory { get; }
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                OnPropertyChanged();
            }
        }
    }

    public class FilledRegionItem
    {
        public FilledRegionItem(FilledRegionType filledRegionType)
        {
            Name = filledRegionType.Name;
        }

        public string Name { get; }
    }

    public class DocumentItem
    {
        public string Name { get; init; }
        public bool IsSelected { get; set; }
    }

    public class ParameterNameItem
    {
        public ParameterNameItem(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
