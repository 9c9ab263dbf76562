/*
 * Read-only contract for light sensor type data: set point, range and accuracy typed as
 * illuminance, plus a time measure for the time constant.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Light Sensor")]
	public interface Pset_SensorTypeLightSensor
	{
		#region Attributes
		IfcIlluminanceMeasure SetPoint { get;}
		IfcIlluminanceMeasure Range { get;}
		IfcIlluminanceMeasure Accuracy { get;}
		IfcTimeMeasure TimeConstant { get;}
		#endregion
	}
}
