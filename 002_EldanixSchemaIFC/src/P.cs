/*
 * Declares a serializable class hierarchy of dimension, annotation and symbol entities, each
 * marked for both binary and data-contract serialization. The classes carry no logic: every
 * constructor chains to its base, and the predefined symbol types pass their string value up to
 * IfcPreDefinedItem. IfcTerminatorSymbol is the one class here that adds a serialized member.
 */
using System;
using System.Runtime.Serialization;

namespace Eldanix.Schema.IFC
{
    /// <summary>
    /// Common base for the angular, diameter, linear and radius dimension classes below, which add
    /// nothing beyond their type.
    /// </summary>
    [Serializable, DataContract]
    public class IfcDimensionCurveDirectedCallout : IfcDraughtingCallout
    {
        public IfcDimensionCurveDirectedCallout() : base() { }
    }

    [Serializable, DataContract]
    public class IfcAngularDimension : IfcDimensionCurveDirectedCallout
    {
        public IfcAngularDimension() : base() { }
    }

    [Serializable, DataContract]
    public class IfcDiameterDimension : IfcDimensionCurveDirectedCallout
    {
        public IfcDiameterDimension() : base() { }
    }

    [Serializable, DataContract]
    public class IfcDimensionCalloutRelationship : IfcDraughtingCalloutRelationship
    {
        public IfcDimensionCalloutRelationship() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcAnnotationOccurrence : IfcStyledItem
    {
        /// <summary>
        /// The abstract class and protected constructor mean that only subclasses, such as the
        /// curve and symbol occurrences, can be instantiated.
        /// </summary>
        protected IfcAnnotationOccurrence() : base() { }
    }

    /// <summary>
    /// Also implements IfcDraughtingCalloutElement, so curve occurrences and their subclasses can
    /// be used wherever that interface type is expected.
    /// </summary>
    [Serializable, DataContract]
    public class IfcAnnotationCurveOccurrence : IfcAnnotationOccurrence, IfcDraughtingCalloutElement
    {
        public IfcAnnotationCurveOccurrence() : base() { }
    }

    [Serializable, DataContract]
    public class IfcDimensionCurve : IfcAnnotationCurveOccurrence
    {
        public IfcDimensionCurve() : base() { }
    }

    [Serializable, DataContract]
    public class IfcAnnotationSymbolOccurrence : IfcAnnotationOccurrence, IfcDraughtingCalloutElement
    {
        public IfcAnnotationSymbolOccurrence() : base() { }
    }

    [Serializable, DataContract]
    public class IfcTerminatorSymbol : IfcAnnotationSymbolOccurrence
    {
        /// <summary>
        /// Order 0 places this first among the class's own data-contract members. Typing it as
        /// IfcAnnotationCurveOccurrence lets it also hold subclasses such as IfcDimensionCurve or
        /// IfcProjectionCurve.
        /// </summary>
        [DataMember(Order = 0)]
        public IfcAnnotationCurveOccurrence AnnotatedCurve;
        public IfcTerminatorSymbol() : base() { }
    }

    [Serializable, DataContract]
    public class IfcDimensionPair : IfcDraughtingCalloutRelationship
    {
        public IfcDimensionPair() : base() { }
    }

    [Serializable, DataContract]
    public class IfcLinearDimension : IfcDimensionCurveDirectedCallout
    {
        public IfcLinearDimension() : base() { }
    }

    /// <summary>
    /// DisplayName supplies the label "Predefined Symbol" to System.ComponentModel consumers.
    /// Implementing IfcDefinedSymbolSelect lets predefined symbols fill that select type.
    /// </summary>
    [Serializable, DataContract, System.ComponentModel.DisplayName("Predefined Symbol")]
    public class IfcPreDefinedSymbol : IfcPreDefinedItem, IfcDefinedSymbolSelect
    {
        /// <summary>
        /// The symbol name is passed unchanged to the base constructor. No checking happens here,
        /// so null or empty strings reach the base as given.
        /// </summary>
        public IfcPreDefinedSymbol(string value) : base(value) { }
    }

    [Serializable, DataContract]
    public class IfcPreDefinedDimensionSymbol : IfcPreDefinedSymbol
    {
        public IfcPreDefinedDimensionSymbol(string value) : base(value) { }
    }

    [Serializable, DataContract]
    public class IfcPreDefinedPointMarkerSymbol : IfcPreDefinedSymbol
    {
        public IfcPreDefinedPointMarkerSymbol(string value) : base(value) { }
    }

    [Serializable, DataContract]
    public class IfcPreDefinedTerminatorSymbol : IfcPreDefinedSymbol
    {
        public IfcPreDefinedTerminatorSymbol(string value) : base(value) { }
    }

    [Serializable, DataContract]
    public class IfcProjectionCurve : IfcAnnotationCurveOccurrence
    {
        public IfcProjectionCurve() : base() { }
    }

    [Serializable, DataContract]
    public class IfcRadiusDimension : IfcDimensionCurveDirectedCallout
    {
        public IfcRadiusDimension() : base() { }
    }

    [Serializable, DataContract]
    public class IfcStructuredDimensionCallout : IfcDraughtingCallout
    {
        public IfcStructuredDimensionCallout() : base() { }
    }
}
