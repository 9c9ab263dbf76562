/*
 * Read-only contract for petrol interceptors: the oil interceptor members with the same names,
 * types and order, plus a ventilating pipe size.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypePetrolInterceptor
	{
		#region Attributes
		IfcMaterial BodyMaterial { get;}
		IfcPositiveLengthMeasure NominalBodyLength { get;}
		IfcPositiveLengthMeasure NominalBodyWidth { get;}
		IfcPositiveLengthMeasure NominalBodyDepth { get;}
		IfcPositiveLengthMeasure InletConnectionSize { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		IfcPositiveLengthMeasure CoverLength { get;}
		IfcPositiveLengthMeasure CoverWidth { get;}
		IfcMaterial CoverMaterial { get;}
		/// <summary>
		/// VentilatingPipeSize is the only member not also declared by the oil interceptor
		/// interface.
		/// </summary>
		IfcPositiveLengthMeasure VentilatingPipeSize { get;}
		#endregion
	}
}
