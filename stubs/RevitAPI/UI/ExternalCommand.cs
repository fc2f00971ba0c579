// Stand-in for Revit's IExternalApplication, IExternalCommand, Result and ExternalCommandData: how the host starts add-ins and commands.
namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Cancelled = -1,
        Succeeded = 0,
        Failed = 1,
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements);
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }
}
