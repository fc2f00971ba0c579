// Stand-in for Revit's UI application objects and the active UI document.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application) { Application = application; }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get; set; }
        public IntPtr MainWindowHandle { get; set; }
        /// <summary>Raised by TaskDialog.Show before a dialog shows; a handler may answer it instead of the user.</summary>
        public event EventHandler<Events.DialogBoxShowingEventArgs> DialogBoxShowing;
        internal void OnDialogBoxShowing(Events.DialogBoxShowingEventArgs e) => DialogBoxShowing?.Invoke(this, e);
    }

    public partial class UIControlledApplication
    {
        public UIControlledApplication(Autodesk.Revit.ApplicationServices.ControlledApplication application) { ControlledApplication = application; }

        public Autodesk.Revit.ApplicationServices.ControlledApplication ControlledApplication { get; }
    }

    public class UIDocument
    {
        public UIDocument(Document document) { Document = document; }

        public Document Document { get; }
        public Selection.Selection Selection { get; } = new Selection.Selection();
        /// <summary>The document's active view; it cannot change while a transaction is open.</summary>
        public View ActiveView { get => Document.ActiveView; set => Document.ActiveView = Document.IsModifiable ? throw new InvalidOperationException("The active view cannot change during a transaction.") : value; }

        /// <summary>The host would zoom to the elements; the stand-in has no window to move.</summary>
        public void ShowElements(ICollection<ElementId> ids)
        {
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection
    {
        private List<ElementId> ids = new List<ElementId>();

        public void SetElementIds(ICollection<ElementId> elementIds) => ids = new List<ElementId>(elementIds);
    }
}
