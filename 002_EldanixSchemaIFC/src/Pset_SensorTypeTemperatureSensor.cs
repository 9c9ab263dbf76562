/*
 * Read-only contract for temperature sensor type data. An enumerated sensor type comes first, then
 * temperature-typed set point, range and accuracy, then a time constant.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Temperature Sensor")]
	public interface Pset_SensorTypeTemperatureSensor
	{
		#region Attributes
		/// <summary>
		/// The sensor kind is typed as PEnum_TemperatureSensorType rather than as a free-text
		/// label.
		/// </summary>
		PEnum_TemperatureSensorType TemperatureSensorType { get;}
		IfcThermodynamicTemperatureMeasure SetPoint { get;}
		IfcThermodynamicTemperatureMeasure Range { get;}
		IfcThermodynamicTemperatureMeasure Accuracy { get;}
		IfcTimeMeasure TimeConstant { get;}
		#endregion
	}
}
