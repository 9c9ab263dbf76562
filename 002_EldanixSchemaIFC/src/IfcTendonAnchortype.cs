/*
 * Declares the obsolete type counterpart of the tendon anchor element, with no members of its own
 * and the same "Tendon Anchor" label.
 */
using System;
using System.Runtime.Serialization;
using Eldanix.Schema.IFC;

namespace Eldanix.Schema.IFC
{
	[Serializable, DataContract]
	[System.ComponentModel.DisplayName("Tendon Anchor")]
	[Occurrence(typeof(IfcTendonAnchor))]
	[Obsolete]
	public class IfcTendonAnchorType : IfcReinforcingElementType
	{	 
		public IfcTendonAnchorType () : base() 	
		{
		}
			 
	}
}
