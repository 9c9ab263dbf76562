using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
	/// <summary>
	/// Mouse wheel event: the input device event with the wheel turn in notches (positive away
	/// from the user zooms in).
	/// </summary>
	public class InteractorMouseWheelEventArgs : InteractorInputDeviceEventArgs
	{
		public double Delta { get; private set; }

		public InteractorMouseWheelEventArgs(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize, bool shiftKey, bool controlKey, double delta)
		{
			InputDeviceEventType = InputDeviceEventType.MouseWheel;
			InteractorCamera = interactorCamera;
			MousePosition = mousePosition;
			ViewSize = viewSize;
			ShiftKey = shiftKey;
			ControlKey = controlKey;
			Delta = delta;
		}
	}
}
