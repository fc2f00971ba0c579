/*
 * Plain data holders for camera coverage: CameraSetup groups FrustumCorners entries under an owner
 * id and label, and CoverageRegion ties an arc, polylines and a boundary path to a filled-region
 * type and id, pointing back to its CameraSetup with an index.
 */
using Autodesk.Revit.DB;
using RvCameraPlanner.Revit;
using RvCameraPlanner.Revit.Handlers;
using RvCameraPlanner.WPF.DataModels;
using RvCameraPlanner.WPF.Views;
using RvCameraPlanner.WPF.Views.Settings;
using System;
using System.Collections.Generic;
using Geometry;
using Geometry.Arcs;

namespace RvCameraPlanner.Views
{
    public class CameraSetup
    {
        /// <summary>
        /// Defaults to InvalidElementId, while the id properties on the other classes default to
        /// null, so callers must check both forms.
        /// </summary>
        public virtual ElementId OwnerId { get; set; } = ElementId.InvalidElementId;
        public virtual string Label { get; set; } = null;
        public virtual List<FrustumCorners> Items { get; set; } = null;

        public CameraSetup()
        {
        }
    }

    public class CoverageRegion
    {
        public virtual Arc2 Source { get; set; } = null;
        /// <summary>
        /// Starts as an empty list, whereas Items on CameraSetup starts null and needs a null
        /// check.
        /// </summary>
        public virtual List<Polyline> Entries { get; set; } = new List<Polyline>();
        public virtual CompositePath Boundary { get; set; } = null;
        public virtual FilledRegionType RegionType { get; set; } = null;
        public virtual ElementId RegionId { get; set; } = null;
        public virtual CameraSetup Parent { get; set; } = null;
        public virtual int Index { get; set; } = 0;

        public CoverageRegion()
        {
        }
    }

    public class FrustumCorners
    {
        public virtual FilledRegionType FillType { get; set; } = null;
        public virtual ElementId SymbolId { get; set; } = null;
        public virtual XYZ MinPoint { get; set; } = null;
        public virtual XYZ MaxPoint { get; set; } = null;
        public virtual XYZ StartPoint { get; set; } = null;
        public virtual XYZ EndPoint { get; set; } = null;

        public FrustumCorners()
        {
        }
    }
}
