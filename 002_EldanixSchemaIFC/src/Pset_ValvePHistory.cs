/*
 * Read-only contract for recorded valve history: percentage open as a ratio, measured mass flow
 * rate and measured pressure drop, each a PTimeSeries over its measure type.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValvePHistory
	{
		#region Attributes
		PTimeSeries<IfcRatioMeasure> PercentageOpen { get;}
		PTimeSeries<IfcMassFlowRateMeasure> MeasuredFlowRate { get;}
		PTimeSeries<IfcPressureMeasure> MeasuredPressureDrop { get;}
		#endregion
	}
}
