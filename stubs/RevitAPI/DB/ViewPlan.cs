// Stand-in for Revit's ViewPlan, ViewDrafting and ViewSchedule: view kinds set apart by their ViewType.
namespace Autodesk.Revit.DB
{
    public class ViewPlan : View
    {
        /// <summary>A plan shows one phase; none until the host or a test sets it.</summary>
        public ViewPlan()
        {
            ViewType = ViewType.FloorPlan;
            AddParameter(BuiltInParameter.VIEW_PHASE, StorageType.ElementId, ElementId.InvalidElementId);
        }

        /// <summary>The level the plan cuts (set up by the host or a test).</summary>
        public Level GenLevel { get; set; }
    }

    public class ViewDrafting : View
    {
        public ViewDrafting() { ViewType = ViewType.DraftingView; }
    }

    public class ViewSchedule : View
    {
        public ViewSchedule() { ViewType = ViewType.Schedule; }
    }
}
