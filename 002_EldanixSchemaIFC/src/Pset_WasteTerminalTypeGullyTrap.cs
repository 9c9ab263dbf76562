/*
 * Read-only contract for gully traps: body size and material, gully type, a strainer flag, trap
 * type, outlet size, back inlet pattern, inlet size, and cover size and material.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypeGullyTrap
	{
		#region Attributes
		IfcPositiveLengthMeasure NominalBodyLength { get;}
		IfcPositiveLengthMeasure NominalBodyWidth { get;}
		IfcPositiveLengthMeasure NominalBodyDepth { get;}
		IfcMaterial BodyMaterial { get;}
		/// <summary>
		/// GullyType, TrapType and BackInletPatternType match the gully sump members by name and
		/// type, so a class implementing both shares them unless it uses explicit implementation.
		/// </summary>
		PEnum_GullyType GullyType { get;}
		IfcBoolean HasStrainer { get;}
		PEnum_TrapType TrapType { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		PEnum_InletPatternType BackInletPatternType { get;}
		IfcPositiveLengthMeasure InletConnectionSize { get;}
		IfcPositiveLengthMeasure CoverLength { get;}
		IfcPositiveLengthMeasure CoverWidth { get;}
		IfcMaterial CoverMaterial { get;}
		#endregion
	}
}
