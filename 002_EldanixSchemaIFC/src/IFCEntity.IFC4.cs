/*
 * Declares empty schema types: three property sets deriving from Pset, two quantity sets deriving
 * from Qset, and three serializable entity classes. None adds members; each constructor only
 * forwards to the base, so all state and behavior come from the base classes.
 */
using System;
using Eldanix.Schema;
using System.Runtime.Serialization;
using Microsoft.Xna.Framework;
using System.ComponentModel;
using Eldanix.Schema.IFC;

namespace Eldanix.Schema.IFC
{
    public class Pset_UnitaryControlElementTypeCommon : Pset
    {
        public Pset_UnitaryControlElementTypeCommon() : base() { }
    }

    public class Pset_UnitaryControlElementPHistory : Pset
    {
        public Pset_UnitaryControlElementPHistory() : base() { }
    }

    public class Qto_UnitaryControlElementBaseQuantities : Qset
    {
        public Qto_UnitaryControlElementBaseQuantities() : base() { }
    }

    public class Pset_AlarmPHistory : Pset
    {
        public Pset_AlarmPHistory() : base() { }
    }

    public class Qto_AlarmBaseQuantities : Qset
    {
        public Qto_AlarmBaseQuantities() : base() { }
    }

    /// <summary>
    /// With no DataMember attributes here, data-contract serialization of this class adds nothing
    /// beyond its base.
    /// </summary>
    [Serializable]
    [DataContract]
    public class IfcAnnotationSurfaceOccurrence : IfcAnnotationOccurrence
    {
        public IfcAnnotationSurfaceOccurrence() : base() { }
    }

    /// <summary>
    /// C# allows one base class, so IfcDraughtingCalloutElement must be an interface.
    /// </summary>
    [Serializable]
    [DataContract]
    public class IfcAnnotationTextOccurrence : IfcAnnotationOccurrence, IfcDraughtingCalloutElement
    {
        public IfcAnnotationTextOccurrence() : base() { }
    }

    /// <summary>
    /// DisplayName supplies a readable label for System.ComponentModel consumers.
    /// </summary>
    [Serializable]
    [DataContract]
    [DisplayName("Externally Defined Symbol")]
    public class IfcExternallyDefinedSymbol : IfcExternalReference, IfcDefinedSymbolSelect
    {
        public IfcExternallyDefinedSymbol() : base() { }
    }
}
