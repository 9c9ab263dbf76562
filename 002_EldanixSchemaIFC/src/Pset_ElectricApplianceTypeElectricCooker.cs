/*
 * Defines the electric cooker property set. The constructor sets the set's name, global id and
 * description. It then creates six single-value properties covering meal heating, cooking-zone and
 * grill dimensions, grill power and dual-voltage support. Only after all are built does it add
 * them to HasProperties, in that same order.
 */
using System;

namespace Eldanix.Schema.IFC
{
public class Pset_ElectricApplianceTypeElectricCooker : Pset
{
	public Pset_ElectricApplianceTypeElectricCooker()
	{
		this.Name = "Pset_ElectricApplianceTypeElectricCooker";
		this.GlobalId = new IfcGloballyUniqueId(NewGuid(35));
		this.Description = "A pset specific to an electric cooking unit.";

		// Meal heating is recorded as a free-text IfcLabel rather than as a fixed list of choices.
		HasPropertySingleValue p_TypeOfMealHeating = new HasPropertySingleValue("TypeOfMealHeating", typeof(IfcLabel));
		p_TypeOfMealHeating.Description = "Type of meal cooking/heating";
		HasPropertySingleValue p_CookingZoneMinimumWidth = new HasPropertySingleValue("CookingZoneMinimumWidth", typeof(IfcPositiveLengthMeasure));
		p_CookingZoneMinimumWidth.Description = "Minimum width of cooking zone";
		HasPropertySingleValue p_GrillWidth = new HasPropertySingleValue("GrillWidth", typeof(IfcPositiveLengthMeasure));
		p_GrillWidth.Description = "Width of contact grill";
		HasPropertySingleValue p_GrillDepth = new HasPropertySingleValue("GrillDepth", typeof(IfcPositiveLengthMeasure));
		p_GrillDepth.Description = "Depth of contact grill";
		HasPropertySingleValue p_GrillPowerConsumption = new HasPropertySingleValue("GrillPowerConsumption", typeof(IfcPowerMeasure));
		p_GrillPowerConsumption.Description = "Power consumption of contact grill";
		// Dual-voltage support is a plain IfcBoolean: true when the cooker accepts either supply
		// range named in the description.
		HasPropertySingleValue p_DualVoltageCapability = new HasPropertySingleValue("DualVoltageCapability", typeof(IfcBoolean));
		p_DualVoltageCapability.Description = "Capability of having power supply either 110/120V or 220/240V";

		this.HasProperties.Add(p_TypeOfMealHeating);
		this.HasProperties.Add(p_CookingZoneMinimumWidth);
		this.HasProperties.Add(p_GrillWidth);
		this.HasProperties.Add(p_GrillDepth);
		this.HasProperties.Add(p_GrillPowerConsumption);
		this.HasProperties.Add(p_DualVoltageCapability);

	}
}
}
