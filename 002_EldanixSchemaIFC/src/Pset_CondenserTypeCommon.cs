/*
 * Read-only contract for condenser type properties: refrigerant class and material, external and
 * internal areas, internal refrigerant and water volumes, and a nominal heat transfer area and
 * coefficient.
 */
using System.Linq;

namespace Eldanix.Schema.IFC {
    public interface Pset_CondenserTypeCommon {
        /// <summary>UL classification that matches fluid flow with pressure drop.</summary>
        PEnum_RefrigerantClass RefrigerantClass { get; }       // Derived from RefrigerantType
        IfcMaterial RefrigerantType { get; }
        IfcAreaMeasure ExternalSurfaceArea { get; }
        IfcAreaMeasure InternalSurfaceArea { get; }
        IfcVolumeMeasure InternalRefrigerantVolume { get; }
        IfcVolumeMeasure InternalWaterVolume { get; }
        IfcAreaMeasure NominalHeatTransferArea { get; }
        IfcThermalTransmittanceMeasure NominalHeatTransferCoefficient { get; }
    }

}
