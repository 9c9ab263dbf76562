/*
 * Declares the BPMN process-model classes as plain public-field types that XmlSerializer reads and
 * writes. Only SubProcess declares serialization attributes, and its subclasses inherit them.
 * Every other class relies on XmlSerializer defaults: each public field becomes a child element
 * named exactly after the field, and arrays become wrapped elements. Fields that point at other
 * model objects hold those objects themselves rather than ids, so writing a model nests each
 * referenced object as a child element.
 */
using System.Collections.Generic;

using System.Xml.Serialization;

namespace Eldanix.Format.Custom.OMG
{
	public class SubProcess : Activity
	{
		/// <summary>
		/// Each XmlElement pairs a child element name with the concrete class created for it, and
		/// the items are read and written in place with no wrapping element. Because subProcess is
		/// one of the names, subprocesses can nest to any depth. Serializing a FlowElement subclass
		/// that is not listed here makes XmlSerializer throw, and an unlisted element name is
		/// skipped when reading. The list starts empty rather than null, so code can Add to a
		/// freshly constructed SubProcess.
		/// </summary>
		[XmlElement("exclusiveGateway", typeof(ExclusiveGateway))]
		[XmlElement("task", typeof(Task))]
		[XmlElement("sendTask", typeof(SendTask))]
		[XmlElement("startEvent", typeof(StartEvent))]
		[XmlElement("businessRuleTask", typeof(BusinessRuleTask))]
		[XmlElement("userTask", typeof(UserTask))]
		[XmlElement("manualTask", typeof(ManualTask))]
		[XmlElement("serviceTask", typeof(ServiceTask))]
		[XmlElement("callActivity", typeof(CallActivity))]
		[XmlElement("inclusiveGateway", typeof(InclusiveGateway))]
		[XmlElement("receiveTask", typeof(ReceiveTask))]
		[XmlElement("subProcess", typeof(SubProcess))]
		[XmlElement("scriptTask", typeof(ScriptTask))]
		[XmlElement("intermediateCatchEvent", typeof(IntermediateCatchEvent))]
		[XmlElement("parallelGateway", typeof(ParallelGateway))]
		[XmlElement("endEvent", typeof(EndEvent))]
		[XmlElement("complexGateway", typeof(ComplexGateway))]
		[XmlElement("intermediateThrowEvent", typeof(IntermediateThrowEvent))]
		[XmlElement("implicitThrowEvent", typeof(ImplicitThrowEvent))]
		[XmlElement("boundaryEvent", typeof(BoundaryEvent))]
		[XmlElement("sequenceFlow", typeof(SequenceFlow))]
		public List<FlowElement> flowElements = new List<FlowElement>();

		/// <summary>
		/// Each entry is written as its own laneSet element directly under the subprocess, with no
		/// wrapper.
		/// </summary>
		[XmlElement("laneSet", typeof(LaneSet))]
		public List<LaneSet> laneSets = new List<LaneSet>();
		/// <summary>
		/// Always written, even when false, because XmlSerializer emits value-type fields whatever
		/// they hold.
		/// </summary>
		public bool triggeredByEvent = false;
		/// <summary>
		/// With no XmlElement attribute, the array is written inside a wrapper element named
		/// artifacts, and a null array leaves that wrapper out.
		/// </summary>
		public Artifact[] artifacts = null;
	}

	/// <summary>
	/// Inherits the flowElements and laneSets mappings from SubProcess, so an ad-hoc subprocess
	/// accepts the same child elements.
	/// </summary>
	public class AdHocSubProcess : SubProcess
	{
		public Expression completionCondition = null;
		public AdHocOrdering ordering;
	}

	public class Transaction : SubProcess
	{
		public string method = null;
	}

	public class CallActivity : Activity
	{
		/// <summary>
		/// Holds the called element object itself, so serializing nests the whole callable element
		/// here instead of naming it.
		/// </summary>
		public CallableElement calledElement = null;
	}

	public class GlobalTask : CallableElement
	{
		public ResourceRole[] resources = null;
	}

	public class LoopCharacteristics : BaseElement
	{
	}

	public class StandardLoopCharacteristics : LoopCharacteristics
	{
		public bool testBefore = false;
		/// <summary>
		/// Zero is the starting value and is still written out, as is testBefore above.
		/// </summary>
		public int loopMaximum = 0;
		public Expression loopCondition = null;
	}

	public class MultiInstanceLoopCharacteristics : LoopCharacteristics
	{
		/// <summary>
		/// The element name is the field name as spelled, so renaming this field changes the XML it
		/// reads and writes; isInterupting on StartEvent behaves the same way.
		/// </summary>
		public bool isSequantial = false;
		public Expression loopCardinality = null;
		public ItemAwareElement loopDataInputRef = null;
		public ItemAwareElement loopDataOutputRef = null;
		public DataInput inputDataItem = null;
		public DataOutput outputDataItem = null;
		public MultiInstanceBehavior behavior;
		public ComplexBehaviorDefinition complexBehaviorDefinition = null;
		public Expression completionCondition = null;
		public EventDefinition oneBehaviorEventRef = null;
		public EventDefinition noneBehaviorEventRef = null;
	}

	public class ComplexBehaviorDefinition : BaseElement
	{
		public FormalExpression condition = null;
		/// <summary>
		/// The leading underscore stays in the serialized element name, since XmlSerializer uses
		/// the field name unchanged.
		/// </summary>
		public ImplicitThrowEvent _event = null;
	}

	/// <summary>
	/// Base of Property, so a property carries an item definition and a data state as well as its
	/// name.
	/// </summary>
	public class ItemAwareElement : BaseElement
	{
		public ItemDefinition itemSubjectRef = null;
		public DataState dataState = null;
	}

	public class DataObject : FlowElement
	{
		public bool isCollection = false;
	}

	public class DataObjectReference : FlowElement
	{
		public DataObject dataObjectRef = null;
	}

	public class DataState : BaseElement
	{
		public string name = null;
	}

	public class DataStore : RootElement
	{
		public string name = null;
		public int capacity = 0;
		public bool isUnlimited = false;
	}

	public class DataStoreReference : FlowElement
	{
		public DataStore dataStoreRef = null;
	}

	public class Property : ItemAwareElement
	{
		public string name = null;
	}

	public class InputOutputSpecification : BaseElement
	{
		public InputSet[] inputSets = null;
		public OutputSet[] outputSets = null;
		public DataInput[] dataInputs = null;
		public DataOutput[] dataOutputs = null;
	}

	public class DataInput : BaseElement
	{
		public string name = null;
		public InputSet[] inputSetRefs = null;
		public InputSet[] inputSetWithOptional = null;
		public InputSet[] inputSetWithWhileExecuting = null;
		public bool isCollection = false;
	}

	public class DataOutput : BaseElement
	{
		public string name = null;
		public OutputSet[] outputSetRefs = null;
		public OutputSet[] outputSetWithOptional = null;
		public OutputSet[] outputSetWithWhileExecuting = null;
		public bool isCollection = false;
	}

	public class InputSet : BaseElement
	{
		public string name = null;
		public DataInput[] dataInputRefs = null;
		public DataInput[] optionalInputRefs = null;
		public DataInput[] whileExecutingInputRefs = null;
		public OutputSet[] outputSetRefs = null;
	}

	public class OutputSet : BaseElement
	{
		public string name = null;
		public DataOutput[] dataOutputRefs = null;
		public DataOutput[] optionalOutputRefs = null;
		public DataOutput[] whileExecutingOutputRefs = null;
		public InputSet[] inputSetRefs = null;
	}

	public class DataAssociation : BaseElement
	{
		public Expression transformation = null;
		public Assignment assignment = null;
		public ItemAwareElement sourceRef = null;
		public ItemAwareElement targetRef = null;
	}

	public class Assignment : BaseElement
	{
		public Expression from = null;
		public Expression to = null;
	}

	public class DataInputAssociation : DataAssociation
	{
	}

	public class DataOutputAssociation : DataAssociation
	{
	}

	public abstract class Event : FlowNode
	{
		public Property[] properties = null;
	}

	/// <summary>
	/// Mirrors ThrowEvent, with output-side types such as DataOutputAssociation and OutputSet in
	/// place of the input-side ones.
	/// </summary>
	public abstract class CatchEvent: Event
	{
		public EventDefinition[] eventDefinitionRefs = null;
		public EventDefinition[] eventDefinitions = null;
		public DataOutputAssociation[] dataOutputAssociations = null;
		public DataOutput[] dataOutputs = null;
		public OutputSet outputSet = null;
		public bool parallelMultiple = false;
	}

	public class StartEvent : CatchEvent
	{
		public bool isInterupting = false;
	}

	public class IntermediateCatchEvent : CatchEvent
	{
	}

	public abstract class ThrowEvent : Event
	{
		public EventDefinition[] eventDefinitionRefs = null;
		public EventDefinition[] eventDefinitions = null;
		public DataInputAssociation[] dataInputAssociations = null;
		public DataInput[] dataInputs = null;
		public InputSet inputSet = null;
	}

	public class ImplicitThrowEvent : ThrowEvent
	{
	}

	public class IntermediateThrowEvent : ThrowEvent
	{
	}

	public class EndEvent : ThrowEvent
	{
	}

	public class BoundaryEvent : CatchEvent
	{
		/// <summary>
		/// The attached activity is nested in full under the boundary event rather than referenced.
		/// </summary>
		public Activity attachedTo = null;
		public bool cancelActivity = false;
	}

	public class EventDefinition : RootElement
	{
	}

	public class CancelEventDefinition : EventDefinition
	{
	}

	public class CompensationEventDefinition : EventDefinition
	{
		public Activity activityRef = null;
		public bool waitForCompletion = false;
	}

	public class ConditionalEventDefinition : EventDefinition
	{
		public Expression condition = null;
	}

	public class ErrorEventDefinition : EventDefinition
	{
		public Error error = null;
	}

	public class EscalationEventDefinition : EventDefinition
	{
		public Escalation escalationRef = null;
	}

	public class LinkEventDefinition : EventDefinition
	{
		public string name = null;
		/// <summary>
		/// Sources and target are further LinkEventDefinition objects, so each one is written as a
		/// nested link definition with its own name.
		/// </summary>
		public LinkEventDefinition[] sources = null;
		public LinkEventDefinition target = null;
	}

	public class MessageEventDefinition : EventDefinition
	{
		public Message messageRef = null;
		public Operation operationRef = null;
	}

	public class SignalEventDefinition : EventDefinition
	{
		public Signal signalRef = null;
	}

	public class Signal : RootElement
	{
		public string name;
		/// <summary>
		/// Typed as object, so XmlSerializer records the runtime type with xsi:type and handles
		/// only types it knows about.
		/// </summary>
		public object structureRef;
	}

	public class TerminateEventDefinition : EventDefinition
	{
	}

	public class TimerEventDefinition : EventDefinition
	{
		public Expression timeDate = null;
		public Expression timeCycle = null;
		public Expression timeDuration = null;
	}

	public class ExclusiveGateway : Gateway
	{
		/// <summary>
		/// Written as an element named _default, after the field name.
		/// </summary>
		public SequenceFlow _default = null;
	}

	public class InclusiveGateway : Gateway
	{
		public SequenceFlow _default = null;
	}

	public class ParallelGateway : Gateway
	{
	}

	public class ComplexGateway : Gateway
	{
		public Expression activationCondition = null;
		public SequenceFlow _default = null;
	}

	public class EventBasedGateway : Gateway
	{
		public bool instantiate = false;
		/// <summary>
		/// An enum field, so it is written even when left at its default value.
		/// </summary>
		public EventGatewayType eventGatewayType;
	}

	public class LaneSet : BaseElement
	{
		public string name = null;
		public Process process = null;
		public Lane[] lanes = null;
		public Lane parentLane = null;
	}

	public class Lane : BaseElement
	{
		public string name = null;
		public BaseElement partitionElement = null;
		public BaseElement partitionElementRef = null;
		public LaneSet childLaneSet = null;
		public FlowNode[] flowNodeRefs = null;
	}

	public class Auditing : BaseElement
	{
	}

	public class Monitoring : BaseElement
	{
	}
}
