/*
 * An open shell: a connected face set that also implements the shell interface, adding no members.
 */
using System;

using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Eldanix;

namespace Eldanix.Schema.IFC
{
	/// <summary>
	/// Marked for both classic and data-contract serialization.
	/// </summary>
	[Serializable]
	[DisplayName("Open Shell")]
	[DataContract]
	public class IfcOpenShell: IfcConnectedFaceSet,IfcShell
	{
		/// <summary>
		/// A standard constructor
		/// </summary>
		public IfcOpenShell()
		{
		}
	}
}
