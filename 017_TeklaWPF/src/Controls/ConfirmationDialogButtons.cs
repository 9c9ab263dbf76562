namespace Tekla.WPF.Controls
{
	/// <summary>
	/// The buttons a <see cref="ConfirmationDialog"/> offers.
	/// </summary>
	public enum ConfirmationDialogButtons
	{
		Ok,
		OkCancel,
		YesNoCancel,
		YesNoAllCancel
	}
}
