/*
 * Read-only contract for movement sensor type data, holding an enumerated sensing type and a time
 * constant.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Motion Sensor")]
	public interface Pset_SensorTypeMovementSensor
	{
		#region Attributes
		PEnum_MovementSensingType MovementSensingType { get;}
		IfcTimeMeasure TimeConstant { get;}
		#endregion
	}
}
