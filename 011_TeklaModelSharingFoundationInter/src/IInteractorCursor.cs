namespace Tekla.ModelSharingFoundation.Interactor
{
    using System.Collections.Generic;
    using Tekla.Common.Geometry;

    /// <summary>
    /// Interactor cursor interface
    /// </summary>
    public interface IInteractorCursor
    {
        /// <summary>
        /// Set Cursor 2D
        /// </summary>
        /// <param name="cursor2D">Cursor2D type</param>
        void SetCursor2D(Cursor2D cursor2D);

        /// <summary>
        /// Set cursor lines
        /// </summary>
        /// <param name="cursorLines">cursor lines</param>
        void SetCursorLines3D(IEnumerable<Segment3> cursorLines);
    }
}
