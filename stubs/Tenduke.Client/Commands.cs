// Stand-in for the outside client SDK (Tenduke.Commands): the base of every command sent to the server.
using System;
using Tenduke.Types;

namespace Tenduke.Commands
{
	/// <summary>
	/// A command for the server. Its answer is read into the class named like the command plus "Result"
	/// (in the same namespace), or that of its nearest base that has one.
	/// </summary>
	[SerializableClass]
	public abstract class Command
	{
		[SerializableField("commandId")]
		private Guid _commandId;

		protected Command() : this(Guid.NewGuid()) {}

		protected Command(Guid commandId)
		{
			_commandId = commandId;
		}
	}
}
