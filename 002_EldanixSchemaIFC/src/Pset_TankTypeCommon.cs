/*
 * Read-only contract for common tank type data: enumerated type and access type, nominal length,
 * width and depth, nominal and effective capacity volumes, operating weight as a mass, and a
 * material with its thickness.
 */
using System;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_TankTypeCommon
	{
		#region Attributes
		PEnum_TankType Type { get;}
		PEnum_TankAccessType AccessType { get;}
		IfcPositiveLengthMeasure NominalLengthOrDiameter { get;}
		IfcPositiveLengthMeasure NominalWidthOrDiameter { get;}
		IfcPositiveLengthMeasure NominalDepth { get;}
		/// <summary>
		/// Nominal and effective capacity are separate volume members, and the interface does not
		/// relate one to the other.
		/// </summary>
		IfcVolumeMeasure NominalCapacity { get;}
		IfcVolumeMeasure EffectiveCapacity { get;}
		IfcMassMeasure OperatingWeight { get;}
		IfcMaterial Material { get;}
		IfcPositiveLengthMeasure MaterialThickness { get;}
		#endregion
	}
}
