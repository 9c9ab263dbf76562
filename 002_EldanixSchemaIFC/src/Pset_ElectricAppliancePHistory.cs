/*
 * Defines a property set for the performance history of a stock of appliances. The constructor
 * sets the set's name, global id and description, then builds four single-value properties, three
 * typed as time measures and one as a ratio, and adds them to HasProperties.
 */
namespace Eldanix.Schema.IFC
{
public class Pset_ElectricAppliancePHistory : Pset
{
	public Pset_ElectricAppliancePHistory()
	{
		this.Name = "Pset_ElectricAppliancePHistory";
		// The id comes from NewGuid, called with an argument that differs between the property set
		// classes.
		this.GlobalId = new IfcGloballyUniqueId(NewGuid(39));
		this.Description = "Performance history experienced by a stock of appliances .";

		HasPropertySingleValue p_LeadTimeToDeliver = new HasPropertySingleValue("LeadTimeToDeliver", typeof(IfcTimeMeasure));
		p_LeadTimeToDeliver.Description = "Time to deliver";
		HasPropertySingleValue p_ReliabilityMTBF = new HasPropertySingleValue("ReliabilityMTBF", typeof(IfcTimeMeasure));
		p_ReliabilityMTBF.Description = "Mean time between fail";
		HasPropertySingleValue p_ReliabilityMTTR = new HasPropertySingleValue("ReliabilityMTTR", typeof(IfcTimeMeasure));
		p_ReliabilityMTTR.Description = "Mean time to repair";
		HasPropertySingleValue p_Availability = new HasPropertySingleValue("Availability", typeof(IfcRatioMeasure));
		p_Availability.Description = "Availability";

		this.HasProperties.Add(p_LeadTimeToDeliver);
		this.HasProperties.Add(p_ReliabilityMTBF);
		this.HasProperties.Add(p_ReliabilityMTTR);
		this.HasProperties.Add(p_Availability);

	}
}
}
