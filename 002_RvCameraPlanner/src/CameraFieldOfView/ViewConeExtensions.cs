using Autodesk.Revit.DB;
using RvCameraPlanner.Views;
using RvCameraPlanner.WPF.DataModels;
using System;
using System.Linq;

namespace CameraFieldOfView
{
    public static class ViewConeExtensions
    {
        /// <summary>
        /// Creates a view cone item (filled region) for camera device.
        /// </summary>
        /// <param name="distance">View cone distance range value.</param>
        /// <param name="arcLength">View cone arc lenght (distance from the arc startpoint to endpoint).</param>
        /// <param name="rotationAngle">Rotation angle of the view cone.</param>
        /// <param name="filledRegionType">Filled region type used to create a view cone filled region on the view.</param>
        /// <param name="card">The CameraConfigCard containing settings for this view cone.</param>
        /// <param name="lineStyleId">Line style ID for the filled region boundary.</param>
        /// <returns name="viewConeItem">Camera View Cone Item.</returns>
        [ParameterInfo("cameraDevice", "Camera deviece to create the view cone item for.")]
        [ParameterInfo("distance", "View cone distance range value.")]
        [ParameterInfo("arcLength", "View cone arc lenght (distance from the arc startpoint to endpoint).")]
        [ParameterInfo("rotationAngle", "Rotation angle of the view cone.")]
        [ParameterInfo("filledRegionType", "Filled region type used to create a view cone filled region on the view.")]
        [ParameterInfo("card", "The CameraConfigCard containing settings for this view cone.")]
        [ParameterInfo("lineStyleId", "Line style ID for the filled region boundary.")]
        [ReturnInfo("viewConeItem", "Camera View Cone Item.")]
        public static FrustumCorners CreateViewCone(this FamilyInstance familyInstance, double distance, double arcLength, double rotationAngle, FilledRegionType filledRegionType, CameraConfigCard card, ElementId lineStyleId = null)
        {
            var origin = familyInstance.GetViewConeOrigin();

            XYZ tempHandOrient = familyInstance.HandOrientation;
            XYZ handOrient = tempHandOrient;

            // Apply X and Y offsets from CameraConfigCard
            double xOffset = CameraExtensions.MetersToFeet(card?.XRegionOffsetDistance ?? 0.0);
            double yOffset = CameraExtensions.MetersToFeet(card?.YRegionOffsetDistance ?? 0.0);

            // Offsets are converted from meters to feet before use. X moves the origin along the
            // facing and Y to its left. Both are taken from the unrotated hand orientation, so
            // they ignore rotationAngle and the card's custom rotation.
            if (Math.Abs(xOffset) > 1e-9 || Math.Abs(yOffset) > 1e-9)
            {
                // Get camera's orientation vector
                XYZ forward = handOrient.Normalize();
                // 90-degree rotation for lateral offset (Y)
                XYZ left = new XYZ(-forward.Y, forward.X, 0).Normalize();

                origin = origin.Add(forward.Multiply(xOffset))
                               .Add(left.Multiply(yOffset));
            }

            double angleToRotate;
            // Recovers the wedge angle from the chord length by inverting chord =
            // 2*distance*sin(angle/2). A chord is at most 2*distance, so values above distance*PI
            // are read as past a half turn: the excess is measured as a further chord and PI is
            // added. Example: distance 10, arcLength 10 gives 2*asin(0.5), about 1.047 rad (60
            // degrees).
            if (arcLength > distance * Math.PI)
                angleToRotate = Math.Asin((arcLength - distance * Math.PI) / (2.0 * distance)) * 2.0 + Math.PI;
            else
                angleToRotate = Math.Asin(arcLength / (2.0 * distance)) * 2.0;

            // Exact floating equality, so only an arcLength that is precisely the full
            // circumference gives a full turn. Asin returns NaN when its argument leaves [-1, 1],
            // and that case falls back to a half turn.
            if (arcLength == 2 * distance * Math.PI)
                angleToRotate = 2.0 * Math.PI;
            else if (double.IsNaN(angleToRotate))
                angleToRotate = Math.PI;

            if (!double.IsNaN(rotationAngle) && rotationAngle != 0)
            {
                Transform rotationTransform = Transform.CreateRotation(XYZ.BasisZ, rotationAngle);
                // The inverse of a rotation about Z turns the facing clockwise by rotationAngle.
                // It starts from the unrotated orientation, so it replaces any earlier value of
                // handOrient.
                handOrient = rotationTransform.Inverse.OfPoint(tempHandOrient);
            }

            // Apply custom camera-specific rotation from the card
            double customRotationRad = card?.CustomCameraRotationAngleRad ?? 0.0;
            // This rotation is applied on top of the rotationAngle result, so the two angles add
            // up. The tolerance keeps near-zero angles from building a transform.
            if (!double.IsNaN(customRotationRad) && Math.Abs(customRotationRad) > 1e-9)
            {
                Transform customRotationTransform = Transform.CreateRotation(XYZ.BasisZ, customRotationRad);
                handOrient = customRotationTransform.Inverse.OfPoint(handOrient);
            }
            var farPoint = origin.Add(handOrient * distance);
            // Rotating the far point by half the wedge angle each way about the origin puts the
            // wedge symmetric around the facing direction. StartPoint is the clockwise side and
            // EndPoint the counterclockwise side.
            var halfAngleRotation = Transform.CreateRotationAtPoint(XYZ.BasisZ, angleToRotate / 2.0, origin);

            var startPoint = halfAngleRotation.Inverse.OfPoint(farPoint);
            var endPoint = halfAngleRotation.OfPoint(farPoint);

            var lvlZ = CameraExtensions.GetCameraElevation(familyInstance);

            // Every corner is flattened to the camera elevation, so the cone is drawn in plan
            // regardless of the source Z values.
            var viewConeItem = new FrustumCorners
            {
                FillType = filledRegionType,
                SymbolId = lineStyleId,
                MinPoint = new XYZ(origin.X, origin.Y, lvlZ),
                MaxPoint = new XYZ(farPoint.X, farPoint.Y, lvlZ),
                StartPoint = new XYZ(startPoint.X, startPoint.Y, lvlZ),
                EndPoint = new XYZ(endPoint.X, endPoint.Y, lvlZ)
            };

            return viewConeItem;
        }

        /// <summary>
        /// Returns null when the instance has no location. For non-point locations it uses the
        /// transform origin in XY and the top of the bounding box in the active view for Z. This Z
        /// assumes get_BoundingBox returns non-null for that view.
        /// </summary>
        static XYZ GetViewConeOrigin(this FamilyInstance instance)
        {
            var location = instance.Location;
            XYZ originPnt = null;

            if (location is LocationPoint)
            {
                originPnt = (location as LocationPoint).Point;
            }
            else if (location != null)
            {
                var doc = instance.Document;
                var totTrans = instance.GetTotalTransform();

                // Use only origin point without offset
                originPnt = new XYZ(
                    totTrans.Origin.X,
                    totTrans.Origin.Y,
                    instance.get_BoundingBox(ActiveViewProvider.GetActiveView(doc)).Max.Z
                );
            }

            return originPnt;
        }
    }
}
