/*
 * Declares an obsolete reinforcing element with no members of its own, labelled "Tendon Anchor"
 * and tagged with a version range and a domain.
 */
using System;
using System.Runtime.Serialization;
using Eldanix.Schema.IFC;

namespace Eldanix.Schema.IFC
{
	[Serializable, DataContract]
	[System.ComponentModel.DisplayName("Tendon Anchor")]
	[Version (Platform.UNSET, Platform.IFC2x4)]
	[TypeUse(typeof(IfcTendonAnchorType))]
	[DomainSchema(Division.IfcStructuralElementsDomain)]
	[Obsolete]
	public class IfcTendonAnchor : IfcReinforcingElement
	{	 
		public IfcTendonAnchor () : base() 	
		{
		}
			 
	}
}
