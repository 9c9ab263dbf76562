/*
 * Defines the dishwasher property set; its constructor sets name, global id and description, then
 * builds three properties and adds them to HasProperties in the order they were declared.
 */
namespace Eldanix.Schema.IFC
{
public class Pset_ElectricApplianceTypeDishwasher : Pset
{
	public Pset_ElectricApplianceTypeDishwasher()
	{
		this.Name = "Pset_ElectricApplianceTypeDishwasher";
		this.GlobalId = new IfcGloballyUniqueId(NewGuid(34));
		this.Description = "A pset specific to a dishwasher.";

		// Unlike the other two properties, the dishwasher type is built with
		// HasPropertyEnumeratedValue over IfcEnumeratedValues instead of as a single value.
		HasPropertyEnumeratedValue p_DishwasherType = new HasPropertyEnumeratedValue("DishwasherType", typeof(IfcEnumeratedValues));
		p_DishwasherType.Description = "Dishwasher type";
		HasPropertySingleValue p_RatedHeatInputWater = new HasPropertySingleValue("RatedHeatInputWater", typeof(IfcPowerMeasure));
		p_RatedHeatInputWater.Description = "Rated heat input of circulated water in dishwasher";
		HasPropertySingleValue p_MainsWaterRequired = new HasPropertySingleValue("MainsWaterRequired", typeof(IfcPositiveRatioMeasure));
		p_MainsWaterRequired.Description = "Volume of water that must be available to supply dishwasher";

		this.HasProperties.Add(p_DishwasherType);
		this.HasProperties.Add(p_RatedHeatInputWater);
		this.HasProperties.Add(p_MainsWaterRequired);

	}
}
}
