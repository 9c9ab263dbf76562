/*
 * Read-only contract for pressure sensor type data. Besides the pressure-typed set point, range
 * and accuracy and a time constant, it flags whether the sensor acts as a switch.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Pressure Sensor")]
	public interface Pset_SensorTypePressureSensor
	{
		#region Attributes
		IfcPressureMeasure SetPoint { get;}
		IfcPressureMeasure Range { get;}
		IfcPressureMeasure Accuracy { get;}
		IfcTimeMeasure TimeConstant { get;}
		IfcBoolean IsSwitch { get;}
		#endregion
	}
}
