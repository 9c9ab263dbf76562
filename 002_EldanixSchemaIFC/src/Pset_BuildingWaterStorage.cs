/*
 * Read-write contract for building water storage volumes, tagged with the Water Storage category.
 */
namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Category( "Water Storage" )]
    public interface Pset_BuildingWaterStorage {
        IfcVolumeMeasure WaterStorageRatePerPerson { get; set; }
        /// <summary>
        /// Each one-day member holds a volume for a single water use.
        /// </summary>
        IfcVolumeMeasure OneDayPotableWater { get; set; }
        IfcVolumeMeasure OneDayEssentialWater { get; set; }
        IfcVolumeMeasure OneDayCoolingTowerMakeupWater { get; set; }
        IfcVolumeMeasure OneDayProcessOrProductionWater { get; set; }
    }

}
