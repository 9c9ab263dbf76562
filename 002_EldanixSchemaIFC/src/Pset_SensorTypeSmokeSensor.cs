/*
 * Read-only contract for smoke sensor type data: coverage area, ratio-typed set point, range and
 * accuracy, a time constant, and a flag for a built-in alarm.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Smoke Sensor")]
	public interface Pset_SensorTypeSmokeSensor
	{
		#region Attributes
		IfcAreaMeasure CoverageArea { get;}
		IfcPositiveRatioMeasure SetPoint { get;}
		IfcPositiveRatioMeasure Range { get;}
		IfcPositiveRatioMeasure Accuracy { get;}
		IfcTimeMeasure TimeConstant { get;}
		IfcBoolean HasBuiltInAlarm { get;}
		#endregion
	}
}
