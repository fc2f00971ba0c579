/*
 * Custom export context that limits an export to one view: the base class receives the host and
 * linked documents, and OnViewBegin lets only the stored view proceed.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.DirectContext3D;
using Autodesk.Revit.DB.ExtensibleStorage;
using RvCameraPlanner.Enums;
using RvCameraPlanner.Objects;
using RvCameraPlanner.Revit;
using RvCameraPlanner.Utils;
using RvCameraPlanner.WPF.DataModels;
using RvCameraPlanner.WPF.Objects;
using System.Collections.Concurrent;
using CameraFieldOfView;

namespace RvCameraPlanner.Views
{
    public class ViewRenderExporter : DocumentExportBase, IExportContext2D, IExportContextBase, IExportContext
    {
        private View targetView;

        public ViewRenderExporter(Document document, Document linkedDocument, View view) : base(document, linkedDocument)
        {
            targetView = view;
        }

        public RenderNodeAction OnViewBegin(ViewNode node)
        {
            // Matching is by element id, so any other view node is skipped with its contents;
            // targetView must be non-null or this throws.
            return node.ViewId == targetView.Id ? RenderNodeAction.Proceed : RenderNodeAction.Skip;
        }
    }
}
