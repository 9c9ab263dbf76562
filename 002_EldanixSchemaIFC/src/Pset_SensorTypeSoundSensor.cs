/*
 * Read-only contract for sound sensor type data, with set point, range and accuracy typed as sound
 * pressure and a time measure for the time constant.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Sound Sensor")]
	public interface Pset_SensorTypeSoundSensor
	{
		#region Attributes
		IfcSoundPressureMeasure SetPoint { get;}
		IfcSoundPressureMeasure Range { get;}
		IfcSoundPressureMeasure Accuracy { get;}
		IfcTimeMeasure TimeConstant { get;}
		#endregion
	}
}
