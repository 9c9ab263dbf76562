namespace Tekla.WPF.Controls
{
	/// <summary>
	/// The button the user chose in a <see cref="ConfirmationDialog"/>.
	/// </summary>
	public enum ConfirmationDialogResults
	{
		Yes,
		No,
		Cancel,
		YesToAll,
		NoToAll
	}
}
