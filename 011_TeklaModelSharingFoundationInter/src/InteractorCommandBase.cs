using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.Interactor
{
    #region Class InteractorCommandBase
    /// <summary>
    /// Base for the commands kept on the interactor state stack; the stack calls OnStart when a
    /// command is first pushed.
    /// </summary>
    public abstract class InteractorCommandBase
    {

        #region Properties
        public abstract bool IsActive
        {
            get;
        }

        #endregion

        #region public Methods
        public abstract void OnStart();
        public abstract void OnSuspend();
        public abstract void OnContinue();
        public abstract void OnEnd();

        /// <summary>
        /// Called with the camera, cursor and view size at the moment the command begins acting,
        /// such as a button press.
        /// </summary>
        public abstract void Activate(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        /// <summary>
        /// This method is used by internal commands to tell the command to be deactivated
        /// </summary>
        /// <param name="interactorCamera">camera filled with perrforming the command</param>
        /// <param name="mousePosition">mouse position on Screen</param>
        /// <param name="viewSize">size of the Screen-view the command is executed on</param>
        public abstract void InActivate(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        #endregion
    }

    #endregion
}
