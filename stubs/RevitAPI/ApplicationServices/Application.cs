// Stand-in for Revit's application objects: the running host and its start-up view.
namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public string VersionNumber { get; set; } = "2026";
    }

    public class ControlledApplication
    {
        public string VersionNumber { get; set; } = "2026";
    }
}
