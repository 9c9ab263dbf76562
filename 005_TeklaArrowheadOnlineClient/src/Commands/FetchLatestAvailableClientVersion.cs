#region Imports

using System;
using Tenduke.Commands;
using Tenduke.Patterns;
using Tenduke.Types;
using Tenduke.Utilities.Jdbc;
using Tenduke.ObjectModel;

#endregion

namespace Tekla.ArrowheadOnline.Client.Commands
{
	/// <summary>
	/// Serializable command asking for the newest available client version; the processor
	/// architecture travels with it so the answer can depend on it.
	/// </summary>
	[SerializableClass]
	public class FetchLatestAvailableClientVersion : Command
	{
	#region Fields

    /**
     * CPU architecture - i386, amd64, ia64 ...
     */
		[SerializableField("processorArchitecture")]
		private string _processorArchitecture = null;

	#endregion

	#region Construction
		
		/**
		 * Custom constructor.
		 */
		public FetchLatestAvailableClientVersion() : base()
		{
		}
		
		/**
		 * Custom constructor.
		 * @param commandId command ID
		 */
		public FetchLatestAvailableClientVersion(System.Guid commandId) : base(commandId){}

	#endregion

	#region Properties
		
		/**
		 * Property accessor method.
		 * @return CPU architecture - i386, amd64, ia64 ...
		 */
		public string ProcessorArchitecture
		{
			get {	return _processorArchitecture;	}
			set
			{
				// Stored unchecked; null is allowed and is the default.
				_processorArchitecture = value;
			}
		}

	#endregion
	}
}
