using System;
using System.ComponentModel.Composition;

namespace Tekla.WPF.Composition
{
	/// <summary>
	/// Indicates that a method is a command or event handler.
	/// </summary>
	/// <threadsafety static="true" instance="true" />
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
	public sealed class CommandHandlerAttribute : ExportAttribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CommandHandlerAttribute"/> class.
		/// </summary>
		/// <param name="commandName">The name of the command.</param>
		public CommandHandlerAttribute(string commandName)
			: base(commandName, typeof(CommandHandler))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandHandlerAttribute"/> class.
		/// </summary>
		/// <param name="commandName">The name of the command.</param>
		/// <param name="parameterType">The command parameter type.</param>
		public CommandHandlerAttribute(string commandName, Type parameterType)
			: base(commandName, typeof(CommandHandler<>).MakeGenericType(parameterType))
		{
		}
	}
}
