/*
 * Static helpers that work out camera changes for fitting an axis-aligned box into view and for
 * mouse-wheel zoom, in orthogonal and perspective projection. The two box-fitting methods pass
 * their candidate location through the interactor's CheckCameraPosition and then write the result
 * to the camera. OrthogonalMouseZoom only updates its ref arguments. PerspectiveMouseZoom returns
 * a new location and leaves the camera unchanged, so the caller applies it.
 */
namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;
    using Tekla.ModelSharingFoundation.Data;

    /// <summary>
    /// Interactor's command helper methods
    /// </summary>
    internal static class InteractorCommands
    {
        /// <param name="interactor">Tekla Interactor</param>
        /// <param name="interactorCameraInterface">Tekla Interactor camera</param>
        /// <param name="BB">3D BoundingBox</param>
        /// <param name="viewSize">View size.</param>
        internal static void OrthogonalZoomToBoundingBox(Interactor interactor, IInteractorCamera interactorCameraInterface, AxisAlignedBox3 BB, Vector2 viewSize)
        {
            Vector2 topLeft = new Vector2(0, 0);
            Vector2 bottomRight = new Vector2(0, 0);
            Vector3 corner;
            Vector2 projectedCorner;

            // The low three bits of i pick min or max per axis, giving all eight corners; for
            // example, i = 5 (binary 101) gives MinX, MaxY, MinZ, and i = 0 gives all max.
            for (int i = 0; i < 8; i++)
            {
                corner = new Vector3(0, 0, 0);

                if ((i & 0x01) == 0x01)
                {
                    corner.X = BB.MinX;
                }
                else
                {
                    corner.X = BB.MaxX;
                }

                if ((i & 0x02) == 0x02)
                {
                    corner.Y = BB.MinY;
                }
                else
                {
                    corner.Y = BB.MaxY;
                }

                if ((i & 0x04) == 0x04)
                {
                    corner.Z = BB.MinZ;
                }
                else
                {
                    corner.Z = BB.MaxZ;
                }

                // The returned success flag is ignored, so projectedCorner is used even if the conversion
                // reports failure.
                interactorCameraInterface.ConvertWorldToView(ref corner, ref viewSize, out projectedCorner);

                // The i == 0 test seeds both extremes from the first projected corner, so the
                // (0,0) start values never count as a corner.
                if (i == 0 || projectedCorner.X < topLeft.X)
                {
                    topLeft.X = projectedCorner.X;
                }

                if (i == 0 || projectedCorner.X > bottomRight.X)
                {
                    bottomRight.X = projectedCorner.X;
                }

                if (i == 0 || projectedCorner.Y < topLeft.Y)
                {
                    topLeft.Y = projectedCorner.Y;
                }

                if (i == 0 || projectedCorner.Y > bottomRight.Y)
                {
                    bottomRight.Y = projectedCorner.Y;
                }
            }

            double oldScale = interactorCameraInterface.CameraViewScale;
            Vector2 viewRequiredSize = (bottomRight - topLeft);

            // Clamping the required size to 10 keeps a flat or point-like box from giving a zero
            // scale; clamping viewSize below guards the divisions.
            if (viewRequiredSize.X < 10.0)
            {
                viewRequiredSize.X = 10.0;
            }

            if (viewRequiredSize.Y < 10.0)
            {
                viewRequiredSize.Y = 10.0;
            }

            if (viewSize.X < 10.0)
            {
                viewSize.X = 10.0;
            }

            if (viewSize.Y < 10.0)
            {
                viewSize.Y = 10.0;
            }

            // Each axis scales the old scale by how much of the view the box needs; with oldScale
            // 2, width 400 of 800 gives 1 and height 450 of 600 gives 1.5, and taking the larger
            // (1.5) makes both axes fit.
            double XScale = oldScale * (viewRequiredSize.X / viewSize.X);
            double YScale = oldScale * (viewRequiredSize.Y / viewSize.Y);
            double newScale = System.Math.Max(XScale, YScale);

            Vector3 lookAt = new Vector3((BB.MinX + BB.MaxX) / 2, (BB.MinY + BB.MaxY) / 2, (BB.MinZ + BB.MaxZ) / 2);

            // The box centre is checked by the interactor, whose out value replaces lookAt before
            // it becomes the camera location.
            interactor.CheckCameraPosition(interactorCameraInterface, lookAt, interactorCameraInterface.CameraDirection, out lookAt);

            interactorCameraInterface.SetCameraViewScale(newScale);
            interactorCameraInterface.SetCameraOrientation(lookAt, interactorCameraInterface.CameraDirection, interactorCameraInterface.CameraUpVector);
        }

        /// <param name="interactor">Tekla Interactor</param>
        /// <param name="interactorCameraInterface">Tekla Interactor camera</param>
        /// <param name="BB">3D BoundingBox</param>
        internal static void PerspectiveZoomToBoundingBox(Interactor interactor, IInteractorCamera interactorCameraInterface, AxisAlignedBox3 BB)
        {
            Vector3 size = new Vector3(BB.MaxX - BB.MinX, BB.MaxY - BB.MinY, BB.MaxZ - BB.MinZ);
            Vector3 center = new Vector3((BB.MaxX + BB.MinX) / 2, (BB.MaxY + BB.MinY) / 2, (BB.MaxZ + BB.MinZ) / 2);
            
            // The camera steps back 2.5 box diagonals along its own direction; a 3 x 4 x 0 box has
            // diagonal 5, so the camera ends 12.5 behind the centre.
            double diagonal = System.Math.Sqrt(size.Dot(size));
            
            double distInObjs = 2.5 * diagonal;
            Vector3 newLocation = center - (interactorCameraInterface.CameraDirection * distInObjs);

            interactor.CheckCameraPosition(interactorCameraInterface, newLocation, interactorCameraInterface.CameraDirection, out newLocation);

            interactorCameraInterface.SetCameraOrientation(newLocation, interactorCameraInterface.CameraDirection, interactorCameraInterface.CameraUpVector);
        }

        /// <param name="mouseWheelDeltaValue">mouse wheel delta value</param>
        /// <param name="mousePos">current cursor position</param>
        /// <param name="viewSize">client size</param>
        /// <param name="cameraDirection">camera direction</param>
        /// <param name="cameraUpVector">camera up vector</param>
        /// <param name="scale">scale</param>
        /// <param name="cameraLocation">camera location</param>
        internal static void OrthogonalMouseZoom(double mouseWheelDeltaValue, Vector2 mousePos, Vector2 viewSize, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, ref double scale, ref Vector3 cameraLocation)
        {
            // calculate new scale
            double newScale = (mouseWheelDeltaValue <= 0) ? 1.25 : 0.8;
            // A delta of zero or less multiplies the scale by 1.25, and a positive delta
            // multiplies it by 0.8; the result never drops below 0.001.
            newScale = System.Math.Max(scale * newScale, 0.001);

            // calculate translation
            double distanceFromCenterHorizontal = mousePos.X - (viewSize.X / 2);
            // Y is measured from the bottom edge, so this offset from the view centre is positive
            // in the upper half.
            double distanceFromCenterVertical = (viewSize.Y - mousePos.Y) - (viewSize.Y / 2);
            // Shifting by offset times (old scale minus new scale) keeps the point under the
            // cursor in place; 100 pixels right at scale 1 going to 0.8 moves the camera 20 units
            // toward the cursor.
            double glideOffsetX = (distanceFromCenterHorizontal * scale) - (distanceFromCenterHorizontal * newScale);
            double glideOffsetY = (distanceFromCenterVertical * scale) - (distanceFromCenterVertical * newScale);

            // new camera location
            Vector3 newCameraLocation = cameraDirection.Cross(cameraUpVector);
            newCameraLocation = cameraLocation + (newCameraLocation * glideOffsetX) + (cameraUpVector * glideOffsetY);

            scale = newScale;
            cameraLocation = newCameraLocation;
        }

        /// <param name="interactorCamera">camera inteface</param>
        /// <param name="mouseWheelDeltaValue">mouse wheel delta value</param>
        /// <param name="startViewPoint">start position</param>
        /// <returns>new camera location</returns>
        internal static Vector3 PerspectiveMouseZoom(IInteractorCamera interactorCamera, double mouseWheelDeltaValue, Vector3 startViewPoint)
        {
            // The plane passes through the camera and faces along its direction, and the line runs
            // from startViewPoint along that direction; their intersection tells which side of the
            // camera the point lies on.
            Plane3 plane3 = new Plane3(interactorCamera.CameraDirection, interactorCamera.CameraLocation);

            Line3 line3 = new Line3(startViewPoint, interactorCamera.CameraDirection);

            Vector3? intersectsAt = IntersectionLine3.IntersectionWith(line3, plane3);

            if (intersectsAt.HasValue)
            {
                double dist;

                Vector3 startDirection;

                // A positive dot product means the point is in front of the camera, and the step
                // factor is 1.25 to the power of minus delta; with the point 10 units ahead, delta
                // 1 gives 0.8 and moves the camera 8 units closer, and delta -1 gives 1.25 and
                // moves it 2.5 units back.
                if ((startViewPoint - intersectsAt.Value).Dot(interactorCamera.CameraDirection) > 0)
                {
                    dist = System.Math.Pow(System.Math.E, -mouseWheelDeltaValue * System.Math.Log(1.25));
                    startDirection = startViewPoint - interactorCamera.CameraLocation;

                    return startViewPoint - (startDirection * dist);
                }

                // A point on or behind the camera plane uses 1.25 to the power of delta, measured
                // from the camera side.
                dist = System.Math.Pow(System.Math.E, mouseWheelDeltaValue * System.Math.Log(1.25));
                startDirection = interactorCamera.CameraLocation - startViewPoint;

                return startViewPoint + (startDirection * dist);
            }

            // If the intersection has no value, the camera location is returned unchanged.
            return interactorCamera.CameraLocation;
        }
    }
}
