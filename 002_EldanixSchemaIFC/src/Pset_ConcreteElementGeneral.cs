/*
 * Read-only contract for general concrete element properties under the Concrete category. It holds
 * mostly labels, plus a service life time and two cover lengths.
 */
namespace Eldanix.Schema.IFC {
    [System.ComponentModel.Category( "Concrete" )]
    public interface Pset_ConcreteElementGeneral {
        IfcLabel StructuralClass { get; }
        IfcLabel EnvironmentalClass { get; }
        IfcLabel FireRating { get; }
        IfcTimeMeasure ServiceLife { get; }
        IfcText LifeCycleEnvironmentalLoad { get; }
        IfcLabel DimensionalAccuracyClass { get; }
        IfcLabel ConstructionToleranceClass { get; }
        IfcLabel ConstructionType { get; }
        /// <summary>
        /// Cover at main bars and cover at links are separate positive lengths.
        /// </summary>
        IfcPositiveLengthMeasure ConcreteCoverAtMainBars { get; }
        IfcPositiveLengthMeasure ConcreteCoverAtLinks { get; }
    }

}
