// Stand-in for Revit's Level, Grid, MultiSegmentGrid, DesignOption and SketchPlane: datums and model organisation.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        public double Elevation { get; set; }
        /// <summary>The project base point sits at the internal origin here, so it equals Elevation.</summary>
        public double ProjectElevation => Elevation;
    }

    public class Grid : Element
    {
    }

    public class MultiSegmentGrid : Element
    {
        private readonly HashSet<ElementId> gridIds = new HashSet<ElementId>();

        /// <summary>The segment grids; the set itself, so the host or a test fills it in place.</summary>
        public ICollection<ElementId> GetGridIds() => gridIds;
    }

    public class DesignOption : Element
    {
        public bool IsPrimary { get; set; }
    }

    public class SketchPlane : Element
    {
        private Plane plane;

        public Plane GetPlane() => plane;

        /// <summary>A horizontal sketch plane at the level's elevation; needs an open transaction.</summary>
        public static SketchPlane Create(Document document, ElementId levelId)
        {
            document.EnsureModifiable();
            var level = (Level)document.GetElement(levelId);
            return document.Add(new SketchPlane { plane = Plane.CreateByNormalAndOrigin(XYZ.BasisZ, new XYZ(0, 0, level.Elevation)), LevelId = levelId });
        }
    }
}
