/*
 * Read-only contract for mixing valves: an enumerated mixer control and the outlet connection size
 * as a positive length.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypeMixing
	{
		#region Attributes
		PEnum_MixingValveControl MixerControl { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		#endregion
	}
}
