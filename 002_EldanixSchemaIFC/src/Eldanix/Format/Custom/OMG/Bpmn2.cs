/*
 * Classes that map BPMN 2.0 model elements onto XML for System.Xml.Serialization's XmlSerializer,
 * which reads and writes their public fields. Fields marked XmlAttribute become attributes;
 * unmarked fields become child elements named after the field. Definitions is the document root
 * and holds processes, messages and diagrams. Process holds the flow nodes and sequence flows,
 * which share the base classes FlowElement, FlowNode, Activity and Task. Lists are created in
 * constructors so the serializer can append to them while reading. Most other links between
 * elements are plain object or array fields.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Eldanix.Format.Custom.OMG
{
    #region Definitions
    /// <summary>
    /// Maps the `&lt;definitions&gt;` element. Its fields are read from attributes or child
    /// elements as marked below.
    /// </summary>
    [XmlRoot("definitions")]
    public class Definitions : BaseElement
    {
        [XmlAttribute] public string name;
        [XmlAttribute] public string targetNamespace;
        [XmlAttribute] public string expressionLanguage;
        [XmlAttribute] public string typeLanguage;
        /// <summary>
        /// The element name picks the concrete type. A `&lt;process&gt;` child is read as a Process
        /// and a `&lt;message&gt;` child as a Message, and both are added to this one list in
        /// document order. Only these two names are read into the list. On write, each item's
        /// runtime type picks its element name.
        /// </summary>
        [XmlElement(typeof(Process), ElementName = "process")]
        [XmlElement(typeof(Message), ElementName = "message")]
        public List<RootElement> rootElements;

        /// <summary>
        /// Only BPMNDiagram elements in this DI namespace are matched. An element with the same
        /// local name in another namespace does not land here.
        /// </summary>
        [XmlElement(typeof(BPMNDiagram), ElementName = "BPMNDiagram", Namespace = "http://www.omg.org/spec/BPMN/20100524/DI")]
        public List<BPMNDiagram> diagrams;
        /// <summary>
        /// With no ElementName given, the element name defaults to the field name. Each Import is
        /// therefore read from and written as an `&lt;imports&gt;` element, and the next two lists
        /// behave the same way.
        /// </summary>
        [XmlElement(typeof(Import))] public List<Import> imports;
        [XmlElement(typeof(Extension))] public List<Extension> extensions;
        [XmlElement(typeof(Relationship))] public List<Relationship> relationships;
        /// <summary>
        /// Without an XmlAttribute mark, these two strings are written as child elements, not as
        /// attributes.
        /// </summary>
        public string exporter;
        public string exporterVersion;
        /// <summary>
        /// The lists start empty, not null, so callers can add to them without checks and the
        /// serializer appends parsed children to them. An empty list writes no elements.
        /// </summary>
        public Definitions()
        {
            rootElements = new List<RootElement>();
            diagrams = new List<BPMNDiagram>();
            imports = new List<Import>();
            extensions = new List<Extension>();
            relationships = new List<Relationship>();
        }
    }

    /// <summary>
    /// Abstract, so the serializer never creates it directly. Items always come from the concrete
    /// types mapped on Definitions.rootElements.
    /// </summary>
    public abstract class RootElement : BaseElement
    {
    }
    #endregion

    #region Artifacts
    public abstract class Artifact : BaseElement
    {
        protected Artifact()
            : base()
        {
        }
    }

    public class Association : Artifact
    {
        public AssociationDirection associationDirection;
        /// <summary>
        /// Unlike SequenceFlow, which stores identifier strings, the two ends here are object
        /// references to any BaseElement.
        /// </summary>
        public BaseElement sourceRef;
        public BaseElement targetRef;
        public Association()
            : base()
        {
        }
    }
    public class Group : Artifact
    {
        /// <summary>
        /// Arrays in these classes are not created by the constructors. They stay null until
        /// assigned, and a null field is left out when writing.
        /// </summary>
        public CategoryValue[] categoryValueRef;
        public Group()
            : base()
        {
        }
    }
    public class CategoryValue : BaseElement
    {
        public string value;
        public Category category;
        public FlowElement[] categorizedFlowElements;
        public CategoryValue()
            : base()
        {
        }
    }
    public class Category : RootElement
    {
        public string name;
        public CategoryValue[] categoryValue;
        public Category()
            : base()
        {
        }
    }
    public class CorrelationProperty : RootElement
    {
        public string name;
        public string type;
        public CorrelationPropertyRetrievalExpression[] correlationPropertyRetrievalExpression;
        public CorrelationProperty()
            : base()
        {
        }
    }
    public class CorrelationPropertyRetrievalExpression : BaseElement
    {
        public FormalExpression messagePath;
        public Message messageRef;
        public CorrelationPropertyRetrievalExpression()
            : base()
        {
        }
    }
    public class CorrelationSubscription : BaseElement
    {
        public CorrelationKey correlationKeyRef;
        public CorrelationPropertyBinding[] correlationPropertyBinding;
        public CorrelationSubscription()
            : base()
        {
        }
    }
    public class CorrelationPropertyBinding : BaseElement
    {
        public FormalExpression dataPath;
        public CorrelationProperty correlationPropertyRef;
        public CorrelationPropertyBinding()
            : base()
        {
        }
    }
    public class Error : RootElement
    {
        public ItemDefinition structureRef;
        public string name;
        public string errorCode;
        public Error()
            : base()
        {
        }
    }
    public class Escalation : RootElement
    {
        public ItemDefinition structureRef;
        public string name;
        public string escalationCode;
        public Escalation()
            : base()
        {
        }
    }
    public class Expression : BaseElement
    {
        public Expression()
            : base()
        {
        }
    }
    public class FormalExpression : Expression
    {
        public string language;
        /// <summary>
        /// Typed as object, so the runtime type is chosen when writing. Reading back anything more
        /// specific needs type information in the XML.
        /// </summary>
        public object body;
        public ItemDefinition evaluatesToTypeRef;
        public FormalExpression()
            : base()
        {
        }
    }
    #endregion

    #region FlowElements
    /// <summary>
    /// Every flow node and sequence flow inherits this name as an XML attribute. The other three
    /// fields here are child elements.
    /// </summary>
    public abstract class FlowElement : BaseElement
    {
        [XmlAttribute] public string name;
        public CategoryValue[] categoryValueRef;
        public Auditing auditing;
        public Monitoring monitoring;
        protected FlowElement()
            : base()
        {
        }
    }
    public abstract class FlowNode : FlowElement
    {
        protected FlowNode()
            : base()
        {
        }
    }

    public abstract class Gateway : FlowNode
    {
        /// <summary>
        /// An enum field with no XmlAttribute mark, so it is written as a child element holding the
        /// enum member's name.
        /// </summary>
        public GatewayDirection gatewayDirection;
        protected Gateway()
            : base()
        {
        }
    }
    public class ItemDefinition : RootElement
    {
        public ItemKind itemKind;
        /// <summary>
        /// Like FormalExpression.body, this is an untyped object reference, while import links the
        /// Import it came from.
        /// </summary>
        public object structureRef;
        public Import import;
        public bool isCollection;
        public ItemDefinition()
            : base()
        {
        }
    }
    /// <summary>
    /// XmlType sets the type name used in schemas and type hints. The element name comes from the
    /// XmlElement mapping on the member that holds the object.
    /// </summary>
    [XmlType("message")]
    public class Message : RootElement
    {
        public string name;
        public ItemDefinition[] itemRef;
        public Message()
            : base()
        {
        }
    }

    public class Resource : RootElement
    {
        public string name;
        public ResourceParameter[] resourceParameters;
        public Resource()
            : base()
        {
        }
    }
    public class ResourceParameter : RootElement
    {
        public string name;
        public ItemDefinition type;
        public bool isRequired;
        public ResourceParameter()
            : base()
        {
        }
    }
    public class SequenceFlow : FlowElement
    {
        /// <summary>
        /// These hold the identifier text of the source and target nodes, read from attributes.
        /// Nothing in these classes turns them into FlowNode objects.
        /// </summary>
        [XmlAttribute] public string sourceRef;
        [XmlAttribute] public string targetRef;
        public Expression conditionExpression;
        /// <summary>
        /// When the attribute is absent, the field keeps the C# default, false.
        /// </summary>
        [XmlAttribute] public bool isImmediate;
        public SequenceFlow()
            : base()
        {
        }
    }
    #endregion

    #region Choreography

    public class Interface : BaseElement
    {
        public string name;
        public Operation[] operations;
        public CallableElement[] callableElements;
        public object implementationRef;
        public Interface()
            : base()
        {
        }
    }
    public class EndPoint : RootElement
    {
        public EndPoint()
            : base()
        {
        }
    }

    public class Operation : BaseElement
    {
        public string name;
        public Message inMessageRef;
        public Message outMessageRef;
        public Error[] errorRef;
        public object[] implementationRef;
        public Operation()
            : base()
        {
        }
    }

    [XmlType("collaboration")]
    public class Collaboration : RootElement
    {
        public string name;
        public bool isClosed;
        public Collaboration()
            : base()
        {
        }
    }

    public class Participant : BaseElement
    {
        public string name;
        public Process processRef;
        public PartnerRole partnerRoleRef;
        public PartnerEntity partnerEntityRef;
        public Interface interfaceRef;
        public ParticipantMultiplicity participantMultiplicity;
        public EndPoint[] endPointRefs;
        public Participant()
            : base()
        {
        }
    }
    public class PartnerEntity : BaseElement
    {
        public string name;
        public Participant[] participantRef;
        public PartnerEntity()
            : base()
        {
        }
    }
    public class PartnerRole : BaseElement
    {
        public string name;
        public Participant[] participantRef;
        public PartnerRole()
            : base()
        {
        }
    }
    public class ParticipantAssociation : BaseElement
    {
        public Participant innerParticipantRef;
        public Participant outerParticipantRef;
        public ParticipantAssociation()
            : base()
        {
        }
    }

    public class MessageFlow : BaseElement
    {
        public string name;
        public InteractionNode sourceRef;
        public InteractionNode targetRef;
        public Message messageRef;
        public MessageFlow()
            : base()
        {
        }
    }
    public class MessageFlowAssociation : BaseElement
    {
        public MessageFlow innerMessageFlowRef;
        public MessageFlow outerMessageFlowRef;
        public MessageFlowAssociation()
            : base()
        {
        }
    }
    #endregion

    #region Processes

    /// <summary>
    /// Shared base for Process, with its name, supported interfaces and input/output specification
    /// and binding. The interfaces and I/O data are child elements.
    /// </summary>
    public abstract class CallableElement : RootElement
    {
        public string name;
        public Interface[] supportedInterfaceRefs;
        public InputOutputSpecification ioSpecification;
        public InputOutputBinding ioBinding;
        protected CallableElement()
            : base()
        {
        }
    }

    [XmlType("process")]
    public class Process : CallableElement
    {
        /// <summary>
        /// The 21 mappings let one list hold mixed node types and sequence flows in document order.
        /// For example, `&lt;userTask&gt;` is read as a UserTask and `&lt;sequenceFlow&gt;` as a
        /// SequenceFlow. On write, a subtype not listed here cannot be written through this list.
        /// </summary>
        [XmlElement("intermediateCatchEvent", typeof(IntermediateCatchEvent))]
        [XmlElement("startEvent", typeof(StartEvent))]
        [XmlElement("implicitThrowEvent", typeof(ImplicitThrowEvent))]
        [XmlElement("boundaryEvent", typeof(BoundaryEvent))]
        [XmlElement("intermediateThrowEvent", typeof(IntermediateThrowEvent))]
        [XmlElement("subProcess", typeof(SubProcess))]
        [XmlElement("parallelGateway", typeof(ParallelGateway))]
        [XmlElement("endEvent", typeof(EndEvent))]
        [XmlElement("exclusiveGateway", typeof(ExclusiveGateway))]
        [XmlElement("sendTask", typeof(SendTask))]
        [XmlElement("inclusiveGateway", typeof(InclusiveGateway))]
        [XmlElement("receiveTask", typeof(ReceiveTask))]
        [XmlElement("complexGateway", typeof(ComplexGateway))]
        [XmlElement("callActivity", typeof(CallActivity))]
        [XmlElement("task", typeof(Task))]
        [XmlElement("sequenceFlow", typeof(SequenceFlow))]
        [XmlElement("businessRuleTask", typeof(BusinessRuleTask))]
        [XmlElement("serviceTask", typeof(ServiceTask))]
        [XmlElement("userTask", typeof(UserTask))]
        [XmlElement("scriptTask", typeof(ScriptTask))]
        [XmlElement("manualTask", typeof(ManualTask))]
        public List<FlowElement> flowElements;

        /// <summary>
        /// `&lt;laneSet&gt;` children are read into this list, which the constructor creates.
        /// </summary>
        [XmlElement("laneSet", typeof(LaneSet))] public List<LaneSet> laneSets;
        public ProcessType processType;
        /// <summary>
        /// Read from the isExecutable attribute. A process without that attribute reads as false.
        /// </summary>
        [XmlAttribute] public bool isExecutable;
        public Auditing auditing;
        public Monitoring monitoring;
        /// <summary>
        /// Unlike flowElements, these fields carry no element-name mappings and are written as
        /// child elements named after the fields.
        /// </summary>
        public Artifact[] artifacts;
        public bool isClosed;
        public Process[] supports;
        public Property[] properties;
        public ResourceRole[] resources;
        public CorrelationSubscription correlationSubscriptions;
        public object definitionalCollaborationRef;
        /// <summary>
        /// Only the two lists are created here. The arrays and object fields stay null until
        /// assigned.
        /// </summary>
        public Process()
            : base()
        {
            flowElements = new List<FlowElement>();
            laneSets = new List<LaneSet>();
        }
    }

    /// <summary>
    /// Base for every task type, so the attributes and fields below apply to all of them.
    /// </summary>
    public abstract class Activity : FlowNode
    {
        [XmlAttribute]
        public bool isForCompensation;
        public LoopCharacteristics loopCharacteristics;
        public ResourceRole[] resources;
        /// <summary>
        /// default is a C# keyword, so the field has a leading underscore. With no XmlElement mark,
        /// that underscored name is also its element name.
        /// </summary>
        public SequenceFlow _default;
        public InputOutputSpecification ioSpecification;
        public Property[] properties;
        public BoundaryEvent[] boundaryEventRefs;
        public DataInputAssociation[] dataInputAssociations;
        public DataOutputAssociation[] dataOutputAssociations;
        /// <summary>
        /// Both quantities are attributes. A missing attribute leaves 0, the int default, since no
        /// constructor sets them.
        /// </summary>
        [XmlAttribute]
        public int startQuantity;
        [XmlAttribute]
        public int completionQuantity;
        protected Activity()
            : base()
        {
        }
    }
    public class ResourceRole : BaseElement
    {
        public Resource resourceRef;
        public ResourceAssignmentExpression resourceAssignmentExpression;
        public ResourceParameterBinding resourceParameterBinding;
        public ResourceRole()
            : base()
        {
        }
    }
    public class ResourceAssignmentExpression : BaseElement
    {
        public Expression expression;
        public ResourceAssignmentExpression()
            : base()
        {

        }
    }

    public class ResourceParameterBinding : BaseElement
    {
        public ResourceParameter parameterRef;
        public Expression expression;
        public ResourceParameterBinding()
            : base()
        {
        }
    }
    public class Performer : ResourceRole
    {
        public Performer()
            : base()
        {

        }
    }

    /// <summary>
    /// Task itself maps to `&lt;task&gt;`, while each subclass below has its own mapping in
    /// Process.flowElements. A UserTask is therefore written as `&lt;userTask&gt;`, not
    /// `&lt;task&gt;`.
    /// </summary>
    public class Task : Activity
    {
        public Task()
            : base()
        {

        }
    }
    public class ServiceTask : Task
    {
        /// <summary>
        /// A string child element here, while operationRef links to an Operation object.
        /// </summary>
        public string implementation;
        public Operation operationRef;
        public ServiceTask()
            : base()
        {
        }
    }
    public class SendTask : Task
    {
        public Message messageRef;
        public Operation operationRef;
        public string implementation;
        public SendTask()
            : base()
        {
        }
    }
    public class ReceiveTask : Task
    {
        public Message messageRef;
        /// <summary>
        /// A bool child element, not an attribute, so it is read from element text; when absent it
        /// stays false.
        /// </summary>
        public bool instantiate;
        public Operation operationRef;
        public string implementation;
        public ReceiveTask()
            : base()
        {
        }
    }
    public class BusinessRuleTask : Task
    {
        public string implementation;
        public BusinessRuleTask()
            : base()
        {
        }
    }
    public class ScriptTask : Task
    {
        /// <summary>
        /// Both are plain string child elements. The script text is kept as given and is not parsed
        /// or run here.
        /// </summary>
        public string scriptFormat;
        public string script;
        public ScriptTask()
            : base()
        {
        }
    }
    public class ManualTask : Task
    {
        public ManualTask()
            : base()
        {
        }
    }
    public class UserTask : Task
    {
        public string implementation;
        /// <summary>
        /// A null array, not an empty one, until assigned, like the other arrays.
        /// </summary>
        public Rendering[] renderings;
        public UserTask()
            : base()
        {
        }
    }
    /// <summary>
    /// Adds no fields. It only narrows Performer, which itself only narrows ResourceRole.
    /// </summary>
    public class HumanPerformer : Performer
    {
        public HumanPerformer()
            : base()
        {
        }
    }

    #endregion
}
