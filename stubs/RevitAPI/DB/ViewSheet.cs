// Stand-in for Revit's ViewSheet, Viewport and ScheduleSheetInstance: sheets and what is placed on them.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ViewSheet : View
    {
        public ViewSheet() { ViewType = ViewType.DrawingSheet; }

        public string SheetNumber { get; set; } = string.Empty;

        /// <summary>The views placed on the sheet through viewports (schedules are placed otherwise).</summary>
        public ISet<ElementId> GetAllPlacedViews() => new HashSet<ElementId>(Document.Elements.OfType<Viewport>().Where(v => v.SheetId == Id).Select(v => v.ViewId));
    }

    public class Viewport : Element
    {
        public ElementId SheetId => OwnerViewId;
        public ElementId ViewId { get; private set; } = ElementId.InvalidElementId;

        /// <summary>Places the view on the sheet, which writes the sheet's number and name into the view's sheet parameters.</summary>
        public static Viewport Create(Document document, ElementId viewSheetId, ElementId viewId, XYZ point)
        {
            document.EnsureModifiable();
            var sheet = (ViewSheet)document.GetElement(viewSheetId);
            var view = (View)document.GetElement(viewId);
            view.get_Parameter(BuiltInParameter.VIEWPORT_SHEET_NUMBER).Set(sheet.SheetNumber);
            view.get_Parameter(BuiltInParameter.VIEWPORT_SHEET_NAME).Set(sheet.Name);
            return document.Add(new Viewport { OwnerViewId = viewSheetId, ViewId = viewId, Location = new LocationPoint(point) });
        }

        internal override bool DependsOn(Element other) => base.DependsOn(other) || ViewId == other.Id;

        /// <summary>Taking the view off its sheet clears its sheet parameters.</summary>
        internal void Unplace()
        {
            if (!(Document.GetElement(ViewId) is View view)) return;
            view.get_Parameter(BuiltInParameter.VIEWPORT_SHEET_NUMBER).Set((string)null);
            view.get_Parameter(BuiltInParameter.VIEWPORT_SHEET_NAME).Set((string)null);
        }
    }

    public class ScheduleSheetInstance : Element
    {
        /// <summary>The schedule placed (set up by the host or a test; the sheet is the owner view).</summary>
        public ElementId ScheduleId { get; set; } = ElementId.InvalidElementId;
    }
}
