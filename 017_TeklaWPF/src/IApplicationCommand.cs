namespace Tekla.WPF
{
	/// <summary>
	/// Marks the commands of <see cref="ApplicationCommand{TParameter}"/>.
	/// </summary>
	public interface IApplicationCommand
	{
	}
}
