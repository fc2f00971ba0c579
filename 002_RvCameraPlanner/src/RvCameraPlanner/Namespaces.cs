// Namespaces the add-in's files import whose types none of this source uses.
namespace RvCameraPlanner.Utils { }
namespace RvCameraPlanner.WPF.Objects { }
namespace RvCameraPlanner.WPF.Views.Settings { }
