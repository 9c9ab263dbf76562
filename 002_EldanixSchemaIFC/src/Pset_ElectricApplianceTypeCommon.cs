/*
 * Defines the common property set for electric appliance types. The constructor names the set and
 * assigns its global id and description. It then creates five single-value properties, each tied
 * to an IFC value type, and appends them to HasProperties only after all of them are built.
 */
namespace Eldanix.Schema.IFC
{
public class Pset_ElectricApplianceTypeCommon : Pset
{
	public Pset_ElectricApplianceTypeCommon()
	{
		this.Name = "Pset_ElectricApplianceTypeCommon";
		this.GlobalId = new IfcGloballyUniqueId(NewGuid(33));
		this.Description = "A pset specific to an electrical appliance .";

		HasPropertySingleValue p_CardiologyUnitRequirement = new HasPropertySingleValue("CardiologyUnitRequirement", typeof(IfcTerm));
		p_CardiologyUnitRequirement.Description = "Electric appliance to be used as part of medical care in a cardiology unit";
		// Width and depth both use IfcPositiveLengthMeasure, so a stored value must be a length
		// above zero.
		HasPropertySingleValue p_NominalWidth = new HasPropertySingleValue("NominalWidth", typeof(IfcPositiveLengthMeasure));
		p_NominalWidth.Description = "Nominal width of electric appliance";
		HasPropertySingleValue p_NominalDepth = new HasPropertySingleValue("NominalDepth", typeof(IfcPositiveLengthMeasure));
		p_NominalDepth.Description = "Nominal depth of electric appliance";
		HasPropertySingleValue p_NominalPowerConsumption = new HasPropertySingleValue("NominalPowerConsumption", typeof(IfcPowerMeasure));
		p_NominalPowerConsumption.Description = "nominal power consumption";
		// The efficiency class is held as a free IfcLabel, not as an enumerated value.
		HasPropertySingleValue p_EnergyEfficiencyClass = new HasPropertySingleValue("EnergyEfficiencyClass", typeof(IfcLabel));
		p_EnergyEfficiencyClass.Description = "class that the appliance belongs w.r.t. energy efficiency";

		this.HasProperties.Add(p_CardiologyUnitRequirement);
		this.HasProperties.Add(p_NominalWidth);
		this.HasProperties.Add(p_NominalDepth);
		this.HasProperties.Add(p_NominalPowerConsumption);
		this.HasProperties.Add(p_EnergyEfficiencyClass);

	}
}
}
