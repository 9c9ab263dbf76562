/*
 * Defines a data-contract serializable structural connection subtype with no members of its own,
 * labelled "Surface Connection".
 */
using System;
using System.Runtime.Serialization;
using Eldanix.Schema.IFC;

namespace Eldanix.Schema.IFC
{
	[Serializable]
	[System.ComponentModel.DisplayName("Surface Connection")]
	[DataContract]
	public class IfcStructuralSurfaceConnection : IfcStructuralConnection
	{	 
		public IfcStructuralSurfaceConnection () : base() 	
		{
		}
			 
	}
}
