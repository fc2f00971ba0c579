// Stand-in for Revit's View3D, ViewOrientation3D, ViewFamilyType and ViewFamily: 3D views and the types they are made from.
using System;

namespace Autodesk.Revit.DB
{
    public class View3D : View
    {
        public View3D()
        {
            ViewType = ViewType.ThreeD;
            AddParameter(BuiltInParameter.VIEWER_BOUND_OFFSET_FAR, StorageType.Double, 0.0);
        }

        /// <summary>Needs an open transaction and a 3D view family type.</summary>
        public static View3D CreatePerspective(Document document, ElementId viewFamilyTypeId)
        {
            document.EnsureModifiable();
            if (!(document.GetElement(viewFamilyTypeId) is ViewFamilyType type) || type.ViewFamily != ViewFamily.ThreeDimensional)
                throw new ArgumentException("The id does not name a 3D view family type.");
            var view = document.Add(new View3D());
            view.ChangeTypeId(viewFamilyTypeId);
            view.Name = "3D View " + view.Id;
            return view;
        }

        /// <summary>The view looks from the eye along the forward direction.</summary>
        public void SetOrientation(ViewOrientation3D newViewOrientation3D)
        {
            Origin = newViewOrientation3D.EyePosition;
            ViewDirection = -newViewOrientation3D.ForwardDirection;
        }
    }

    public class ViewOrientation3D
    {
        public ViewOrientation3D(XYZ eyePosition, XYZ upDirection, XYZ forwardDirection)
        {
            EyePosition = eyePosition;
            ForwardDirection = forwardDirection;
        }

        public XYZ EyePosition { get; }
        public XYZ ForwardDirection { get; }
    }

    public enum ViewFamily
    {
        FloorPlan,
        ThreeDimensional,
    }

    public class ViewFamilyType : ElementType
    {
        public ViewFamily ViewFamily { get; set; }
    }
}
