using System.Collections.ObjectModel;
using System.Reflection;
using Autodesk.Revit.DB;
using Newtonsoft.Json;
using RvCameraPlanner.Enums;

namespace RvCameraPlanner.WPF.DataModels
{
    /// <summary>
    /// The settings for one kind of camera: which category it is, how its regions are sized and
    /// where they start. Offsets are in metres and the rotation in radians. Stored as JSON with
    /// the document's settings, so the names stay as they are.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class CameraConfigCard
    {
        private ParameterFilterOption selectedFilter;

        public bool Enabled { get; set; }
        public string DisplayName { get; set; }
        public BuiltInCategory CameraCategory { get; set; }
        public string CameraCategoryName { get; set; }
        public RegionConfigurationMode RegionConfigMode { get; set; }
        public double CustomCameraRotationAngleRad { get; set; }
        public double XRegionOffsetDistance { get; set; }
        public double YRegionOffsetDistance { get; set; }
        public ObservableCollection<RegionConfigItem> RegionConfigs { get; set; } = new ObservableCollection<RegionConfigItem>();
        public ObservableCollection<ParameterConfigItem> ParameterConfigs { get; set; } = new ObservableCollection<ParameterConfigItem>();

        /// <summary>
        /// The filter belongs to one document and is not stored; choosing one keeps its name in
        /// SelectedFilterName, by which it is found again when the settings are loaded.
        /// </summary>
        [JsonIgnore]
        public ParameterFilterOption SelectedFilter
        {
            get => selectedFilter;
            set
            {
                selectedFilter = value;
                if (value != null) SelectedFilterName = value.Name;
            }
        }

        public string SelectedFilterName { get; set; }
    }

    /// <summary>
    /// One coverage region of fixed size: a distance in metres and an opening in degrees, drawn
    /// with the named filled region type and line style.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class RegionConfigItem
    {
        public string FilledRegionTypeName { get; set; }
        public string LineStyleName { get; set; }
        public bool UseElementParameter { get; set; }
        public double DistanceFromCamera { get; set; }
        public double VisionAngleDegrees { get; set; }
    }

    /// <summary>
    /// One coverage region sized by the camera's own parameters, named here.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ParameterConfigItem
    {
        public string FilledRegionTypeName { get; set; }
        public string LineStyleName { get; set; }
        public string ViewDistanceParameterName { get; set; }
        public string VisionAngleParameterName { get; set; }
    }
}
