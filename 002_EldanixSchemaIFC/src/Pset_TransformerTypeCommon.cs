/*
 * Read-only contract for transformer type data: primary and secondary voltage, current, frequency
 * and apparent power, a maximum apparent power, and an enumerated secondary current type.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Transformer")]
	public interface Pset_TransformerTypeCommon
	{
		#region Attributes
		/// <summary>
		/// Members come in primary/secondary pairs, so each quantity is read once per side, while
		/// MaximumApparentPower stands alone with no side attached.
		/// </summary>
		IfcElectricVoltageMeasure PrimaryVoltage { get;}
		IfcElectricVoltageMeasure SecondaryVoltage { get;}
		IfcElectricCurrentMeasure PrimaryCurrent { get;}
		IfcElectricCurrentMeasure SecondaryCurrent { get;}
		IfcFrequencyMeasure PrimaryFrequency { get;}
		IfcFrequencyMeasure SecondaryFrequency { get;}
		IfcPowerMeasure PrimaryApparentPower { get;}
		IfcPowerMeasure SecondaryApparentPower { get;}
		IfcPowerMeasure MaximumApparentPower { get;}
		PEnum_SecondaryCurrentType SecondaryCurrentType { get;}
		#endregion
	}
}
