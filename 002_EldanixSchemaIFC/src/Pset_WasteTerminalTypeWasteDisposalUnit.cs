/*
 * Read-only contract for waste disposal units: drain and outlet connection sizes and a nominal
 * depth, all positive lengths.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypeWasteDisposalUnit
	{
		#region Attributes
		IfcPositiveLengthMeasure DrainConnectionSize { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		IfcPositiveLengthMeasure NominalDepth { get;}
		#endregion
	}
}
