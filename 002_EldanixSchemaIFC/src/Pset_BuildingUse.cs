/*
 * Read-write contract describing a building's market use. It has matching current and future
 * groups, each holding a vacancy rate, tenure modes, subcategories and a rental rate bound.
 */
namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Category( "Building Use" )]
    public interface Pset_BuildingUse {
        IfcLabel MarketCategory { get; set; }
        IfcLabel MarketSubCategory { get; set; }
        IfcLabel PlanningControlStatus { get; set; }
        IfcText NarrativeText { get; set; }
        /// <summary>
        /// Members ending in Now mirror those ending in Future one for one; change both groups
        /// together to keep them matched.
        /// </summary>
        IfcPositiveRatioMeasure VacancyRateInCategoryNow { get; set; }
        IfcPropertyListValue<IfcLabel> TenureModesAvailableNow { get; set; }
        IfcPropertyListValue<IfcLabel> MarketSubCategoriesAvailableNow { get; set; }
        PBound<IfcMonetaryMeasure> RentalRatesInCategoryNow { get; set; }
        IfcPositiveRatioMeasure VacancyRateInCategoryFuture { get; set; }
        IfcPropertyListValue<IfcLabel> TenureModesAvailableFuture { get; set; }
        IfcPropertyListValue<IfcLabel> MarketSubCategoriesAvailableFuture { get; set; }
        PBound<IfcMonetaryMeasure> RentalRatesInCategoryFuture { get; set; }
    }

}
