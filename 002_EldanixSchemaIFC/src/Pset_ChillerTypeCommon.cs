/*
 * Read-only contract for nominal chiller ratings: capacity, efficiency, condensing and evaporating
 * temperatures, heat rejection and power consumption, each held as a single value.
 */
using System.Linq;

namespace Eldanix.Schema.IFC {
    public interface Pset_ChillerTypeCommon {
        IfcPowerMeasure NominalCapacity { get; }
        IfcReal NominalEfficiency { get; }
        IfcThermodynamicTemperatureMeasure NominalCondensingTemperature { get; }
        IfcThermodynamicTemperatureMeasure NominalEvaporatingTemperature { get; }
        IfcPowerMeasure NominalHeatRejectionRate { get; }
        /// <summary>Derived from NominalEfficiency and NominalCapacity.</summary>
        IfcPowerMeasure NominalPowerConsumption { get; }
    }

}
