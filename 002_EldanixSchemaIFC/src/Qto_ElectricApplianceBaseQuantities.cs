/*
 * Defines the base quantity set for electric appliances. The constructor sets name, global id,
 * description and measurement method, then creates four length quantities and adds them to
 * HasQuantities.
 */
namespace Eldanix.Schema.IFC
{
public class Qto_ElectricApplianceBaseQuantities : Qset
{
	public Qto_ElectricApplianceBaseQuantities()
	{
		this.Name = "Qto_ElectricApplianceBaseQuantities";
		this.GlobalId = new IfcGloballyUniqueId(NewGuid(40));
		this.Description = "Base quantities for ElectricAppliance";

		this.MethodOfMeasurement = "For the definition of base quantities";

		// Each quantity passes IfcDimensionalExponents.LENGTHDIM, which tags it with the length
		// dimension so its values read as lengths.
		HasQuantityLength q_NominalHeight = new HasQuantityLength("NominalHeight", IfcDimensionalExponents.LENGTHDIM);
		q_NominalHeight.Description = "Nominal height";
		HasQuantityLength q_Length = new HasQuantityLength("Length", IfcDimensionalExponents.LENGTHDIM);
		q_Length.Description = "Length";
		HasQuantityLength q_Width = new HasQuantityLength("Width", IfcDimensionalExponents.LENGTHDIM);
		q_Width.Description = "Width";
		HasQuantityLength q_Depth = new HasQuantityLength("Depth", IfcDimensionalExponents.LENGTHDIM);
		q_Depth.Description = "Depth";

		this.HasQuantities.Add(q_NominalHeight);
		this.HasQuantities.Add(q_Length);
		this.HasQuantities.Add(q_Width);
		this.HasQuantities.Add(q_Depth);

	}
}
}
