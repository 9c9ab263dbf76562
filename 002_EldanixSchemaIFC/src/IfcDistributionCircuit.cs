/*
 * Defines a distribution circuit type that inherits everything from IfcDistributionSystem and adds
 * no members.
 */
using Eldanix.Geometry;
using Eldanix.Schema.OpenBIM;
using System;

namespace Eldanix.Schema.IFC
{
	/// <summary>
	/// Tagged with the IFC2x4 platform version.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	[System.ComponentModel.DisplayName("Distribution Circuit")]
	[VersionAttribute(Platform.IFC2x4)]
	public	class IfcDistributionCircuit : IfcDistributionSystem
	{
		public IfcDistributionCircuit() : base()
		{
		}
	}
}
