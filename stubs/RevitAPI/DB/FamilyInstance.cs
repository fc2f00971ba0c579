// Stand-in for Revit's Instance, FamilyInstance, ImportInstance and PointCloudInstance: placed elements and their transforms.
using System;

namespace Autodesk.Revit.DB
{
    public class Instance : Element
    {
        /// <summary>The placement (set up by the host or a test); the getters hand out copies.</summary>
        public Transform TotalTransform { get; set; } = Transform.Identity;

        public virtual Transform GetTotalTransform() => new Transform(TotalTransform);
    }

    /// <summary>Its axes follow its location: a point's rotation about Z, or a curve's direction.</summary>
    public class FamilyInstance : Instance
    {
        public XYZ HandOrientation => Location switch
        {
            LocationPoint p => new XYZ(Math.Cos(p.Rotation), Math.Sin(p.Rotation), 0),
            LocationCurve c when c.Curve.IsBound => (c.Curve.GetEndPoint(1) - c.Curve.GetEndPoint(0)).Normalize(),
            _ => TotalTransform.BasisX,
        };

        public XYZ FacingOrientation => XYZ.BasisZ.CrossProduct(HandOrientation);

        public override Transform GetTotalTransform()
        {
            XYZ origin = Location switch
            {
                LocationPoint p => p.Point,
                LocationCurve c when c.Curve.IsBound => c.Curve.GetEndPoint(0),
                _ => null,
            };
            if (origin == null) return base.GetTotalTransform();
            var transform = Transform.Identity;
            transform.Origin = origin;
            transform.BasisX = HandOrientation;
            transform.BasisY = FacingOrientation;
            return transform;
        }
    }

    public class ImportInstance : Instance
    {
        /// <summary>True for a linked CAD file, false for one imported into the model.</summary>
        public bool IsLinked { get; set; }
    }

    public class PointCloudInstance : Instance
    {
    }
}
