using System;
using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
	/// <summary>
	/// Rotates the camera about its own location instead of about a picked point.
	/// </summary>
	class CommandMouseRotateCamera : CommandMouseRotate
	{
		public CommandMouseRotateCamera(Interactor interactor) : base(interactor)
		{
		}

		public override void Activate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
		{
			if (interactorCamera == null)
			{
				throw new ArgumentNullException("interactorCamera");
			}

			// As in the base: reattach the mouse handlers if suspended, before the cursor is set.
			if (!_listening)
				OnContinue();

			Interactor.UpdateCursorLines(Cursor2D.RotateCameraActive, new List<Segment3>());

			RollOverHighlightState = Interactor.RollOverHightlightEnabled;

			// disable to highlight during the rotating
			Interactor.RollOverHightlightEnabled = false;

			IsCommandActive = true;
			DoSelection = true;

			// Using the camera location as the view point gives a zero offset, so the camera turns
			// in place; unlike the base, no geometry pick is needed.
			ActionMouseRotate.Activate(interactorCamera.CameraLocation, mousePos,
									   interactorCamera.CameraLocation, interactorCamera.CameraDirection, interactorCamera.CameraUpVector);

		}

		/// <summary>
		/// Empty so the cursor set in Activate stays during the drag.
		/// </summary>
		protected override void SetCursor()
		{
		}
    }
}
