/*
 * Read-only contract for humidity sensor type data, in which set point, range and accuracy share
 * the positive ratio type and are followed by a time constant.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Humidity Sensor")]
	public interface Pset_SensorTypeHumiditySensor
	{
		#region Attributes
		IfcPositiveRatioMeasure SetPoint { get;}
		IfcPositiveRatioMeasure Range { get;}
		IfcPositiveRatioMeasure Accuracy { get;}
		IfcTimeMeasure TimeConstant { get;}
		#endregion
	}
}
