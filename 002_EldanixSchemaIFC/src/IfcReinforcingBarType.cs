/*
 * Declares the type-level counterpart of IfcReinforcingBar, which adds no members to
 * IfcReinforcingElementType. Its Occurrence attribute points back to IfcReinforcingBar, and it
 * lists the same four bending property sets.
 */
using System;
using System.Runtime.Serialization;

namespace Eldanix.Schema.IFC
{
	[Serializable]
	[DataContract, System.ComponentModel.DisplayName("Reinforcing Bar"), PropertyUse(typeof(Pset_ReinforcingBarBendingsBECCommon)), PropertyUse(typeof(Pset_ReinforcingBarBendingsBS8666Common)), PropertyUse(typeof(Pset_ReinforcingBarBendingsDIN135610Common)), PropertyUse(typeof(Pset_ReinforcingBarBendingsISOCD3766Common)), Occurrence(typeof(IfcReinforcingBar))]
	public class IfcReinforcingBarType : IfcReinforcingElementType
	{
        public IfcReinforcingBarType()
		{
			
		}

	}

}
