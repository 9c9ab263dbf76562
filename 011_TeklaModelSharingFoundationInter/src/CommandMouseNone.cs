/*
 * Tracks only whether a mouse press is in progress. Its lifecycle hooks are empty, so it attaches
 * no handlers and changes no cursor or rollover highlight; a press or release just sets or clears
 * the active flag.
 */
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
    class CommandMouseNone : InteractorCommandBase
    {
		private bool _isActive;
		public override bool IsActive
		{
			get { return _isActive; }
		}

        public CommandMouseNone()
		{
			_isActive = false;
		}

		public override void OnStart() { }

		public override void OnSuspend() { }

		public override void OnContinue() { }

		public override void OnEnd() { }

		public override void Activate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
		{
			_isActive = true;
		}

		public override void InActivate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
		{
			_isActive = false;
		}
    }
}
