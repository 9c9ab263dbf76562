/*
 * Read-only contract for tank occurrences: an enumerated composition and flags for a ladder and a
 * visual indicator.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	/// <summary>
	/// Description gives tools a readable summary of the interface through System.ComponentModel.
	/// </summary>
	[Description("Common property set for tank occurrences.")]
	public interface Pset_TankCommon
	{
		#region Attributes
		PEnum_TankComposition TankComposition { get;}
		IfcBoolean HasLadder { get;}
		IfcBoolean HasVisualIndicator { get;}
		#endregion
	}
}
