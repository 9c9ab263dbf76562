namespace Tekla.Undo
{
  /// <summary>
  /// A container whose changes can be undone and redone back to the last save.
  /// </summary>
  public interface IUndo
  {
    void Undo();
    void Redo();
    void Save();
    void TrimUndoHistory(int maximumUndoHistoryLength);
    bool CanUndo { get; }
    bool CanRedo { get; }
    bool CanSave { get; }
  }
}
