/*
 * Computes an orbiting camera from a mouse drag. Activate stores the pivot point, the starting
 * mouse position and the starting camera frame. Each OnMouseMove rebuilds the camera from that
 * stored start, not from the previous move, so the result depends only on the total mouse offset.
 * The view direction is turned into polar and azimuth angles, shifted by the offset and turned
 * back, and the up vector is set a quarter turn above it in the same vertical plane. The camera is
 * then placed so the pivot keeps the coordinates it had in the start camera frame.
 */
using System;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
	class ActionMouseRotate
	{
	    private const double MinAngle = 0.0; 
		private const double MaxAngle = Math.PI;

	    private Vector2 StartMousePosition { get; set; }
		private Vector3 StartCameraLocation { get; set; }
		private UnitVector3 StartCameraDirection { get; set; }
		private UnitVector3 StartCameraUpVector { get; set; }
		private Vector3 StartViewPoint { get; set; }
    
		public bool IsActivate { get; private set; }

		public void Activate(Vector3 startViewPoint, Vector2 mousePosition, 
							 Vector3 startCameraLocation, UnitVector3 startCameraDirection, UnitVector3 startCameraUpVector)
		{
			IsActivate = true;
			StartViewPoint = startViewPoint;
			StartMousePosition = mousePosition;
			StartCameraLocation = startCameraLocation;
			StartCameraDirection = startCameraDirection;
			StartCameraUpVector = startCameraUpVector;
		}

		public void InActivate()
		{
			IsActivate = false;
		}

		public virtual void OnMouseMove(Vector2 mousePosition, 
										out Vector3 newCameraLocation, out UnitVector3 newCameraDirection, out UnitVector3 newCameraUpVector)
		{
			// Third axis of the start camera frame; together with the direction and up vector it
			// forms the basis in which the pivot offset is measured.
			Vector3 crossStartCameraDirectionAndUpVector = StartCameraDirection.Cross(StartCameraUpVector);
			var diffMouse = mousePosition - StartMousePosition;

			// Offset from the start camera to the pivot, split into its components along the start
			// direction, the start cross axis and the start up vector; these three numbers are
			// reapplied in the new frame below.
			var viewPointToCamera = StartViewPoint - StartCameraLocation;
			var valueForStartDir = viewPointToCamera.Dot(StartCameraDirection);
			var valueForStartCross = viewPointToCamera.Dot(crossStartCameraDirectionAndUpVector);
			var valueForStartUpVector = viewPointToCamera.Dot(StartCameraUpVector);

			var directionAngle = EulerToSpherical(StartCameraDirection, StartCameraUpVector);
			// Four pixels of drag make one degree: a Y offset of 40 adds 40/4/180·π = π/18 to the
			// polar angle, and an X offset turns the azimuth the opposite way.
			directionAngle.X += diffMouse.Y/4/180*MaxAngle;
			directionAngle.Y -= diffMouse.X/4/180*MaxAngle;

			// Keeps the polar angle inside acos's 0 to π range, so the view stops at straight up
			// or straight down instead of flipping over; a start of 3.0 plus 0.3 becomes π.
			if (directionAngle.X > MaxAngle)
				directionAngle.X = MaxAngle;
			else if(directionAngle.X < 0)
                directionAngle.X = 0;			

			// Taking π/2 off the polar angle at the same azimuth gives a unit vector at right
			// angles to the direction, with a Z component of sin(polar) ≥ 0.
			var upVectorAngle = new Vector2(directionAngle.X - Math.PI/2, directionAngle.Y);

			newCameraUpVector = SphericalToEuler(upVectorAngle);
			newCameraDirection = SphericalToEuler(directionAngle);

			Vector3 crossNewCameraDirectionAndUpVector = newCameraDirection.Cross(newCameraUpVector);

			// The same three components are subtracted along the new axes, so the pivot keeps its
			// place relative to the camera and stays fixed in the view.
			newCameraLocation = StartViewPoint
								- newCameraDirection * valueForStartDir
								- crossNewCameraDirectionAndUpVector * valueForStartCross
								- newCameraUpVector * valueForStartUpVector;
		}

		protected static Vector2 EulerToSpherical(UnitVector3 vector, UnitVector3 upVector)
		{
			double y = 0;
			// Looking straight along Z makes atan2 undefined, so the azimuth is taken from the up
			// vector instead; the 1e-12 lets rounding noise in X and Y count as straight.
			if (Math.Abs(vector.X) < 1e-12 && Math.Abs(vector.Y) < 1e-12)
			{
				// Along +Z the rebuilt up vector (polar −π/2) lands at azimuth y+π, so π is added
				// to reach the up vector's own azimuth; along −Z the rebuilt up vector (polar π/2)
				// lands at azimuth y itself.
				if (vector.Z > 0)
					y = MaxAngle + CalculateAngle(upVector);
				else
					y = CalculateAngle(upVector);
			}
			else
				y = Math.Atan2(vector.Y, vector.X);

			// X is the polar angle from +Z, from 0 to π; Y is the azimuth from +X toward +Y.
			// Together they are the inverse of SphericalToEuler.
			return new Vector2
			{
				X = Math.Acos(vector.Z),
				Y = y
			};
		}

        /// <summary>
        /// Returns the azimuth of the up vector (its angle from +X toward +Y), so SphericalToEuler
        /// rebuilds the same up vector; a zero X and Y gives -π/2.
        /// </summary>
        private static double CalculateAngle(UnitVector3 upVector)
        {
            if (upVector.X != 0 && upVector.Y != 0)
            {
                // Reference angle in the first quadrant, moved into the right quadrant by the sign
                // checks below: up (−1, −1) gives π/4 + π = 5π/4.
                var referenceAngle = Math.Atan2(Math.Abs(upVector.Y), Math.Abs(upVector.X));

                if (upVector.X < 0)
                {
                    if (upVector.Y < 0)
                        return referenceAngle + Math.PI;
                    else
                        return Math.PI - referenceAngle;
                }
                else
                {
                    if (upVector.Y < 0)
                        return Math.PI*2 - referenceAngle;
                    else
                        return referenceAngle;
                }
            }
            else if (upVector.X == 0)
            {
                if (upVector.Y > 0)
                    return Math.PI/2;
                else
                    return -Math.PI/2;
            }
            else if (upVector.Y == 0)
            {
                if (upVector.X > 0)
                    return 0;
                else
                    return Math.PI;
            }

            return 0;
        }

        /// <summary>
        /// X is the polar angle from +Z and Y is the azimuth, giving (sin X cos Y, sin X sin Y, cos
        /// X), which has unit length.
        /// </summary>
        protected static UnitVector3 SphericalToEuler(Vector2 vector)
		{
			return new UnitVector3(Math.Sin(vector.X)*Math.Cos(vector.Y),
					Math.Sin(vector.X)*Math.Sin(vector.Y),
					Math.Cos(vector.X));
		}
	}
}
