namespace Tekla.WPF.Composition
{
	/// <summary>
	/// Contract of a method exported with <see cref="StartupMethodAttribute"/>.
	/// </summary>
	public delegate void StartupMethod();

	/// <summary>
	/// Contract of a method exported with <see cref="ShutdownMethodAttribute"/>.
	/// </summary>
	public delegate void ShutdownMethod();

	/// <summary>
	/// Contract of a method exported with <see cref="CommandHandlerAttribute"/> without a parameter type.
	/// </summary>
	public delegate void CommandHandler(object sender, ExecutingEventArgs e);

	/// <summary>
	/// Contract of a method exported with <see cref="CommandHandlerAttribute"/> for a parameter type.
	/// </summary>
	public delegate void CommandHandler<TParameter>(object sender, ExecutingEventArgs<TParameter> e);
}
