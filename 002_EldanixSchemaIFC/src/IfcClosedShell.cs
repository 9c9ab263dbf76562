/*
 * Models a closed shell as a connected face set, also usable as IfcShell or IfcSolidOrShell.
 */
namespace Eldanix.Schema.IFC
{
	[System.Serializable, System.Runtime.Serialization.DataContractAttribute()]
	[System.ComponentModel.DisplayName("Closed Shell")]
	public class IfcClosedShell : IfcConnectedFaceSet, IfcShell, IfcSolidOrShell
	{
		public IfcClosedShell()
			: base()
		{
		}

		/// <summary>
		/// Faces pass straight to the base; nothing here checks that they close.
		/// </summary>
		public IfcClosedShell(IfcFace[] cfsFaces)
			: base(cfsFaces)
		{
		}
	}
}
