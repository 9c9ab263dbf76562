/*
 * Declares the reinforcing bar occurrence class, which adds no members to IfcReinforcingElement.
 * Its attributes pair it with IfcReinforcingBarType and four bending property sets, and mark it
 * Obsolete, so any use of it draws compiler warnings.
 */
using System;
using System.Runtime.Serialization;

namespace Eldanix.Schema.IFC
{
	[Serializable]
	[DataContract, DomainSchema(Division.IfcStructuralElementsDomain), System.ComponentModel.DisplayName("Reinforcing Bar"), Specialization("PredefinedType","ObjectType"), PropertyUse(typeof(Pset_ReinforcingBarBendingsBECCommon)), PropertyUse(typeof(Pset_ReinforcingBarBendingsBS8666Common)), PropertyUse(typeof(Pset_ReinforcingBarBendingsDIN135610Common)), PropertyUse(typeof(Pset_ReinforcingBarBendingsISOCD3766Common)), TypeUse(typeof(IfcReinforcingBarType)), Obsolete]
	public class IfcReinforcingBar : IfcReinforcingElement
	{
        public IfcReinforcingBar()
		{
			
		}

	}

}
