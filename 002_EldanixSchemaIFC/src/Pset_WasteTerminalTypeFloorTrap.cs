/*
 * Read-only contract for floor trap waste terminals: body size and material, a sullage water flag,
 * spillover level, trap type, a strainer flag, inlet pattern, inlet and outlet sizes, and cover
 * size and material.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypeFloorTrap
	{
		#region Attributes
		IfcPositiveLengthMeasure NominalBodyLength { get;}
		IfcPositiveLengthMeasure NominalBodyWidth { get;}
		IfcPositiveLengthMeasure NominalBodyDepth { get;}
		IfcBoolean IsForSullageWater { get;}
		IfcPositiveLengthMeasure SpilloverLevel { get;}
		IfcMaterial BodyMaterial { get;}
		/// <summary>
		/// TrapType uses the same PEnum_TrapType as the gully sump, gully trap and waste trap
		/// interfaces, so values compare directly across them.
		/// </summary>
		PEnum_TrapType TrapType { get;}
		IfcBoolean HasStrainer { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		PEnum_InletPatternType InletPatternType { get;}
		IfcPositiveLengthMeasure InletConnectionSize { get;}
		IfcPositiveLengthMeasure CoverLength { get;}
		IfcPositiveLengthMeasure CoverWidth { get;}
		IfcMaterial CoverMaterial { get;}
		#endregion
	}
}
