using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using RvCameraPlanner.Enums;
using RvCameraPlanner.Objects;
using RvCameraPlanner.Utils;
using RvCameraPlanner.WPF.DataModels;
using RvCameraPlanner.WPF.Objects;

namespace RvCameraPlanner.Views
{
}
