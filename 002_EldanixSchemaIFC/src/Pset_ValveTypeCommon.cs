/*
 * Read-only contract for common valve type data: enumerated pattern, operation and mechanism, a
 * size, body and mechanism materials, test, working and close-off pressures, and a flow
 * coefficient as a plain real.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypeCommon
	{
		#region Attributes
		PEnum_ValvePattern ValvePattern { get;}
		PEnum_ValveOperation ValveOperation { get;}
		PEnum_ValveMechanism ValveMechanism { get;}
		IfcPositiveLengthMeasure Size { get;}
		IfcMaterial BodyMaterial { get;}
		IfcMaterial OperatingMechanismMaterial { get;}
		IfcPressureMeasure TestPressure { get;}
		IfcPressureMeasure WorkingPressure { get;}
		IfcReal FlowCoefficient { get;}
		IfcPressureMeasure CloseOffRating { get;}
		#endregion
	}
}
