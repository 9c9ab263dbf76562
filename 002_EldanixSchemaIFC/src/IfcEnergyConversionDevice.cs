/*
 * Declares a serializable, data-contract IFC entity that adds no members to
 * IfcDistributionFlowElement; its attributes link it to its type class, schema division and
 * display name.
 */
namespace Eldanix.Schema.IFC
{
	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	// ENTITY IfcEnergyConversionDevice
	//  SUBTYPE OF (IfcDistributionFlowElement);
	// END_ENTITY;
				
	[Serializable]
    [TypeUse(typeof(IfcEnergyConversionDeviceType))]
    [DomainSchema(Division.IfcSharedBldgServiceElements)]
    [DataContract]
	[DisplayName("Energy Conversion Device")]
	public class IfcEnergyConversionDevice : IfcDistributionFlowElement
	{
		/// <summary>
		/// Parameterless constructor that does no setup of its own.
		/// </summary>
		public IfcEnergyConversionDevice()
		{
			
		}
	}
}
