/*
 * Read-only contract for heat sensor type data. Implementers supply a coverage area, three
 * temperature-typed values and a time constant, and callers cannot assign any of them through this
 * interface.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	/// <summary>
	/// Category comes from System.ComponentModel and labels the type for tools that group members
	/// by category.
	/// </summary>
	[Category("Heat Sensor")]
	public interface Pset_SensorTypeHeatSensor
	{
		#region Attributes
		IfcAreaMeasure CoverageArea { get;}
		IfcThermodynamicTemperatureMeasure SetPoint { get;}
		IfcThermodynamicTemperatureMeasure Range { get;}
		IfcThermodynamicTemperatureMeasure Accuracy { get;}
		IfcTimeMeasure TimeConstant { get;}
		#endregion
	}
}
