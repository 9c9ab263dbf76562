/*
 * Declares read-only thermal values for light fixtures: the maximum sensible loads to plenum and
 * space as power measures, and a positive ratio of sensible load to radiant.
 */
#pragma warning disable 1591
using System.ComponentModel;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_LightFixtureTypeThermal
/// </summary>
[Category("Thermal")]
public interface Pset_LightFixtureTypeThermal {

  IfcPowerMeasure MaximumPlenumSensibleLoad { get; }
  IfcPowerMeasure MaximumSpaceSensibleLoad { get; }
  IfcPositiveRatioMeasure SensibleLoadToRadiant { get; }
}

}
