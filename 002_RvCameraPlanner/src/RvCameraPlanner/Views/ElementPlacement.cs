/*
 * Property bag pairing an element and its id with a transform and two bounding boxes; every
 * property starts null and the class has no logic of its own.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.ExtensibleStorage;
using Microsoft.Win32;
using Newtonsoft.Json;
using RvCameraPlanner.Objects;
using RvCameraPlanner.Revit;
using RvCameraPlanner.Revit.Handlers;
using RvCameraPlanner.Utils;
using RvCameraPlanner.WPF.DataModels;
using RvCameraPlanner.WPF.Objects;
using RvCameraPlanner.WPF.ViewModels;
using RvCameraPlanner.WPF.Views;
using RvCameraPlanner.WPF.Views.Settings;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using CameraFieldOfView;
using Geometry;

namespace RvCameraPlanner.Views
{
    public class ElementPlacement
    {
        public virtual Element HostElement { get; set; } = null;
        public virtual ElementId HostElementId { get; set; } = null;
        /// <summary>
        /// Nothing here applies this transform to the boxes or keeps the element and its id in
        /// step; callers set each property separately.
        /// </summary>
        public virtual Transform PlacementTransform { get; set; } = null;
        public virtual BoundingBox Placement { get; set; } = null;
        public virtual BoundingBox Metadata { get; set; } = null;

        public ElementPlacement()
        {
        }
    }
}
