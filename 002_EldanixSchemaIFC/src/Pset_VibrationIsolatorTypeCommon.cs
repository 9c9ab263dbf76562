/*
 * Read-only contract for vibration isolator types: transmissibility and compressibility ratios,
 * static deflection as a plain length rather than a positive one, height, material and maximum
 * supported weight.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_VibrationIsolatorTypeCommon
	{
		#region Attributes
		IfcPositiveRatioMeasure VibrationTransmissibility { get;}
		IfcLengthMeasure IsolatorStaticDeflection { get;}
		IfcRatioMeasure IsolatorCompressibility { get;}
		IfcPositiveLengthMeasure Height { get;}
		IfcMaterial Material { get;}
		IfcMassMeasure MaximumSupportedWeight { get;}
		#endregion
	}
}
