/*
 * Declares the IFC entity hierarchy as data contracts. Rooted objects derive through IfcRoot from
 * SRoot, while resources and representation items derive from SResource. Constructors chain
 * upward, and each level sets only the fields it declares and passes the rest to its base. For
 * example, IfcControl's five-argument constructor has IfcRoot set GlobalId, Name and Description,
 * then IfcObject set ObjectType, before it sets Identification itself. IfcRepresentation funnels
 * four protected constructors into one private one, which turns the identifier and type arguments
 * into labels.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Eldanix.Schema.IFC
{
    // The entity bases and select types the schema classes derive from, with the constructors they
    // call. Every base is a data contract, so the classes deriving from it can be saved.

    #region Selects
    public interface IfcDefinedSymbolSelect { }
    /// <summary>
    /// Like the select above, these interfaces declare no members. A class belongs to a select only
    /// by naming the interface in its own declaration.
    /// </summary>
    public interface IfcDraughtingCalloutElement { }
    public interface IfcGeometricSetSelect { }
    public interface IfcPointOrVertexPoint { }
    public interface IfcShell { }
    public interface IfcSolidOrShell { }
    #endregion

    #region Rooted objects
    /// <summary>
    /// DataContractSerializer writes base-class members before derived ones and orders each class's
    /// own members by Order. That is why Order can restart at 0 in every class without a clash. An
    /// IfcControl is written as GlobalId, OwnerHistory, Name, Description, ObjectType,
    /// Identification.
    /// </summary>
    [Serializable, DataContract]
    public abstract class IfcRoot : SRoot
    {
        /// <summary>
        /// A default GlobalId holds a null string. Only the full constructor chain sets this field.
        /// </summary>
        [DataMember(Order = 0)] public IfcGloballyUniqueId GlobalId;
        /// <summary>
        /// This is a reference, so several roots can share one owner history. No constructor here
        /// sets it, so it stays null until a caller assigns it.
        /// </summary>
        [DataMember(Order = 1)] public IfcOwnerHistory OwnerHistory;
        /// <summary>
        /// Null means the attribute is absent, which is not the same as a label whose Value is null
        /// or empty.
        /// </summary>
        [DataMember(Order = 2)] public IfcLabel? Name;
        [DataMember(Order = 3)] public IfcText? Description;

        /// <summary>
        /// DataContractSerializer builds objects without running their constructors. On load, only
        /// data members are restored, not anything set in a constructor or a field initializer.
        /// </summary>
        protected IfcRoot() : base() { }

        /// <summary>
        /// Sets the identity and naming fields and leaves OwnerHistory to the caller.
        /// </summary>
        protected IfcRoot(IfcGloballyUniqueId globalId, IfcLabel? name, IfcText? description) : base()
        {
            GlobalId = globalId;
            Name = name;
            Description = description;
        }
    }

    [Serializable, DataContract]
    public abstract class IfcObjectDefinition : IfcRoot
    {
        protected IfcObjectDefinition() : base() { }
        protected IfcObjectDefinition(IfcGloballyUniqueId globalId, IfcLabel? name, IfcText? description) : base(globalId, name, description) { }
    }

    [Serializable, DataContract]
    public abstract class IfcObject : IfcObjectDefinition
    {
        /// <summary>
        /// Stays null after the parameterless constructor; only the four-argument constructor and
        /// the chains calling it set it.
        /// </summary>
        [DataMember(Order = 0)] public IfcLabel? ObjectType;

        protected IfcObject() : base() { }

        protected IfcObject(IfcGloballyUniqueId globalId, IfcLabel? name, IfcText? description, IfcLabel? objectType)
            : base(globalId, name, description)
        {
            ObjectType = objectType;
        }
    }

    [Serializable, DataContract]
    public abstract class IfcControl : IfcObject
    {
        [DataMember(Order = 0)] public IfcIdentifier? Identification;

        protected IfcControl() : base() { }

        /// <summary>
        /// Sets only Name, through the field inherited from IfcRoot. GlobalId keeps a default with
        /// a null Value, and Description, ObjectType and Identification stay null.
        /// </summary>
        protected IfcControl(IfcLabel? name) : base() { Name = name; }

        /// <summary>
        /// Passes the first four arguments up through IfcObject to IfcRoot and keeps only
        /// Identification at this level.
        /// </summary>
        protected IfcControl(IfcGloballyUniqueId globalId, IfcLabel? name, IfcText? description, IfcLabel? objectType, IfcIdentifier? identification)
            : base(globalId, name, description, objectType)
        {
            Identification = identification;
        }
    }

    /// <summary>
    /// A library of definitions that a project can take up.
    /// </summary>
    [DisplayName("Project Library")]
    public class IfcProjectLibrary : IfcScopeControl
    {
        public IfcProjectLibrary() : base() { }
    }

    [Serializable, DataContract]
    public class IfcGroup : IfcObject
    {
        public IfcGroup() : base() { }
    }

    [Serializable, DataContract]
    public class IfcDistributionSystem : IfcGroup
    {
        public IfcDistributionSystem() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcProduct : IfcObject
    {
        protected IfcProduct() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcElement : IfcProduct
    {
        protected IfcElement() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcElementType : IfcObjectDefinition
    {
        protected IfcElementType() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcDistributionFlowElement : IfcElement
    {
        protected IfcDistributionFlowElement() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcDistributionFlowElementType : IfcElementType
    {
        protected IfcDistributionFlowElementType() : base() { }
    }

    /// <summary>
    /// This class is concrete but has only a parameterless constructor. Its identity, name and type
    /// fields therefore all start unset and must be assigned after construction.
    /// </summary>
    [Serializable, TypeUse(typeof(IfcFlowTerminalType))]
    [DomainSchema(Division.IfcSharedBldgServiceElements)]
    [DataContract, DisplayName("Flow Terminal")]
    public class IfcFlowTerminal : IfcDistributionFlowElement
    {
        public IfcFlowTerminal() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcReinforcingElement : IfcElement
    {
        protected IfcReinforcingElement() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcReinforcingElementType : IfcElementType
    {
        protected IfcReinforcingElementType() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcStructuralConnection : IfcProduct
    {
        protected IfcStructuralConnection() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcStructuralActivity : IfcProduct
    {
        /// <summary>
        /// The load is a resource, so several activities can refer to the same load instance. It
        /// stays null when the parameterless constructor is used.
        /// </summary>
        [DataMember(Order = 0)] public IfcStructuralLoad AppliedLoad;

        protected IfcStructuralActivity() : base() { }
        /// <summary>
        /// Sets only AppliedLoad. The rooted fields inherited from IfcRoot keep their defaults.
        /// </summary>
        protected IfcStructuralActivity(IfcStructuralLoad appliedLoad) : base() { AppliedLoad = appliedLoad; }
    }

    [Serializable, DataContract]
    public class IfcStructuralCurveAction : IfcStructuralActivity
    {
        public IfcStructuralCurveAction() : base() { }
    }

    [Serializable, DataContract]
    public class IfcStructuralSurfaceAction : IfcStructuralActivity
    {
        /// <summary>
        /// This is the only constructor and it requires a load, so callers cannot create this class
        /// without passing one, even null. IfcStructuralCurveAction, by contrast, has only a
        /// parameterless constructor.
        /// </summary>
        public IfcStructuralSurfaceAction(IfcStructuralLoad appliedLoad) : base(appliedLoad) { }
    }
    #endregion

    #region Resources
    [Serializable, DataContract]
    public abstract class IfcStructuralLoad : SResource
    {
        /// <summary>
        /// Resources do not derive from IfcRoot, so this class declares its own Name. It is
        /// serialized first among this class's members.
        /// </summary>
        [DataMember(Order = 0)] public IfcLabel? Name;

        protected IfcStructuralLoad() : base() { }
        protected IfcStructuralLoad(IfcLabel? name) : base() { Name = name; }
    }

    [Serializable, DataContract]
    public class IfcStructuralLoadPlanarForce : IfcStructuralLoadStatic
    {
        public IfcStructuralLoadPlanarForce() : base() { }
    }

    /// <summary>
    /// Who made and changed a rooted object, and when; every rooted object of a STEP file names one second.
    /// </summary>
    [Serializable, DataContract] public class IfcOwnerHistory : SResource { }
    /// <summary>
    /// These resources declare no members, so they serialize with no content of their own.
    /// </summary>
    [Serializable, DataContract] public class IfcMaterial : SResource { }
    [Serializable, DataContract] public class IfcOrganization : SResource { }
    [Serializable, DataContract] public class IfcCalendarDate : SResource { }
    [Serializable, DataContract] public class IfcColourRgb : SResource { }

    [Serializable, DataContract]
    public abstract class IfcExternalReference : SResource
    {
        protected IfcExternalReference() : base() { }
    }

    [Serializable, DataContract]
    public class IfcClassificationReference : IfcExternalReference
    {
        public IfcClassificationReference() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcPreDefinedItem : SResource
    {
        /// <summary>
        /// The name is a plain string, not an IfcLabel. The only constructor requires it, so every
        /// derived class has to pass a name up.
        /// </summary>
        [DataMember(Order = 0)] public string Name;

        protected IfcPreDefinedItem(string name) : base() { Name = name; }
    }

    [Serializable, DataContract]
    public abstract class IfcPreDefinedCurveFont : IfcPreDefinedItem
    {
        protected IfcPreDefinedCurveFont(string name) : base(name) { }
    }

    [Serializable, DataContract]
    public class IfcDraughtingCalloutRelationship : SResource
    {
        public IfcDraughtingCalloutRelationship() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcTimeSeries : SResource
    {
        protected IfcTimeSeries() : base() { }
    }

    [Serializable, DataContract]
    public class IfcRepresentationContext : SResource
    {
        public IfcRepresentationContext() : base() { }
    }

    /// <summary>
    /// A representation of a product in a context: what it is for (identifier), how it is built
    /// (type) and the items that make it up.
    /// </summary>
    [Serializable, DataContract]
    public abstract class IfcRepresentation : SResource
    {
        /// <summary>
        /// The constructors store this context exactly as given, null included, so several
        /// representations can share one context.
        /// </summary>
        [DataMember(Order = 0)] public IfcRepresentationContext ContextOfItems;
        [DataMember(Order = 1)] public IfcLabel? RepresentationIdentifier;
        [DataMember(Order = 2)] public IfcLabel? RepresentationType;
        /// <summary>
        /// Stays null when one of the three-argument constructors is used. The array is stored by
        /// reference, so later changes to the caller's array show up here.
        /// </summary>
        [DataMember(Order = 3)] public IfcRepresentationItem[] Items;

        /// <summary>
        /// Each of these four overloads converts its identifier with ToString and forwards to the
        /// private constructor below. They differ only in which identifier type they accept and
        /// whether items are passed.
        /// </summary>
        protected IfcRepresentation(IfcRepresentationContext rc_, RepresentationIdentifier ri_, RepresentationType rt_)
            : this(rc_, ri_.ToString(), rt_, null) { }

        protected IfcRepresentation(IfcRepresentationContext rc_, RepresentationIdentifier ri_, RepresentationType rt_, IfcRepresentationItem[] itms_)
            : this(rc_, ri_.ToString(), rt_, itms_) { }

        protected IfcRepresentation(IfcRepresentationContext rc_, TopologyRepresentationIdentifier ri_, RepresentationType rt_)
            : this(rc_, ri_.ToString(), rt_, null) { }

        protected IfcRepresentation(IfcRepresentationContext rc_, TopologyRepresentationIdentifier ri_, RepresentationType rt_, IfcRepresentationItem[] itms_)
            : this(rc_, ri_.ToString(), rt_, itms_) { }

        /// <summary>
        /// Being private, this constructor is reachable only through the four overloads above. The
        /// identifier text therefore always comes from one of the two identifier types. Both label
        /// fields always end up with a value even though they are nullable:
        /// RepresentationIdentifier holds ri_ and RepresentationType holds rt_.ToString().
        /// </summary>
        private IfcRepresentation(IfcRepresentationContext rc_, string ri_, RepresentationType rt_, IfcRepresentationItem[] itms_) : base()
        {
            ContextOfItems = rc_;
            RepresentationIdentifier = new IfcLabel { Value = ri_ };
            RepresentationType = new IfcLabel { Value = rt_.ToString() };
            Items = itms_;
        }
    }
    #endregion

    #region Representation items
    [Serializable, DataContract]
    public abstract class IfcRepresentationItem : SResource
    {
        protected IfcRepresentationItem() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcGeometricRepresentationItem : IfcRepresentationItem
    {
        protected IfcGeometricRepresentationItem() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcStyledItem : IfcRepresentationItem
    {
        protected IfcStyledItem() : base() { }
    }

    [Serializable, DataContract]
    public abstract class IfcDraughtingCallout : IfcGeometricRepresentationItem
    {
        protected IfcDraughtingCallout() : base() { }
    }

    [Serializable, DataContract] public abstract class IfcCurve : IfcGeometricRepresentationItem { }
    [Serializable, DataContract] public abstract class IfcSolidModel : IfcGeometricRepresentationItem { }

    [Serializable, DataContract]
    public class IfcSweptDiskSolid : IfcSolidModel
    {
        /// <summary>
        /// The constructor stores the curve as given, null included.
        /// </summary>
        [DataMember(Order = 0)] public IfcCurve Directrix;
        /// <summary>
        /// Radius is a struct, so the value is copied in. The constructor does not check that it is
        /// positive.
        /// </summary>
        [DataMember(Order = 1)] public IfcPositiveLengthMeasure Radius;

        public IfcSweptDiskSolid(IfcCurve directrix, IfcPositiveLengthMeasure radius)
        {
            Directrix = directrix;
            Radius = radius;
        }
    }

    [Serializable, DataContract] public class IfcEdge : IfcRepresentationItem { }
    [Serializable, DataContract] public class IfcLoop : IfcRepresentationItem { }
    [Serializable, DataContract] public class IfcFace : IfcRepresentationItem { }

    [Serializable, DataContract]
    public class IfcFaceBound : IfcRepresentationItem
    {
        [DataMember(Order = 0)] public IfcLoop Bound;
        /// <summary>
        /// This flag is a plain bool, not IfcBoolean. It is the schema's orientation flag for the
        /// loop and is stored exactly as passed.
        /// </summary>
        [DataMember(Order = 1)] public bool Orientation;

        public IfcFaceBound(IfcLoop bound, bool orientation)
        {
            Bound = bound;
            Orientation = orientation;
        }
    }

    [Serializable, DataContract]
    public class IfcConnectedFaceSet : IfcRepresentationItem
    {
        /// <summary>
        /// Null after the parameterless constructor. The other constructor keeps the caller's array
        /// itself, so later changes to that array are seen here.
        /// </summary>
        [DataMember(Order = 0)] public IfcFace[] CfsFaces;

        public IfcConnectedFaceSet() : base() { }
        public IfcConnectedFaceSet(IfcFace[] cfsFaces) : base() { CfsFaces = cfsFaces; }
    }
    #endregion
}
