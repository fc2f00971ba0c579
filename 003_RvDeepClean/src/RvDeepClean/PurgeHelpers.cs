using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Threading;
using Autodesk.Revit.DB;

namespace RvDeepClean
{
  public static class PurgeHelpers
  {
    /// <summary>
    /// Lets the calling thread's dispatcher run what is queued for it, down to background
    /// work, before returning.
    /// </summary>
    public static void DoEvents()
    {
      var frame = new DispatcherFrame();
      Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(f => ((DispatcherFrame)f).Continue = false), frame);
      Dispatcher.PushFrame(frame);
    }

    /// <summary>
    /// Spaces out a name run together or joined by underscores: "RoomSeparation_Lines" gives
    /// "Room Separation Lines". Null gives an empty text.
    /// </summary>
    public static string ToWordList(string name)
    {
      return Regex.Replace((name ?? "").Replace('_', ' '), "(?<=[a-z])(?=[A-Z])", " ").Trim();
    }

    /// <summary>
    /// Whether the open model has a view of that name.
    /// </summary>
    public static bool ViewExists(string viewName)
    {
      return new FilteredElementCollector(App.Context.RvtDoc).OfClass(typeof(View)).Any(x => x.Name == viewName);
    }
  }
}
