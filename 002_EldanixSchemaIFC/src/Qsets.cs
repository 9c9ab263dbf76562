using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Eldanix.Schema.IFC
{
    /// <summary>
    /// Definition from IAI: A-priori knowledge on expected quantities and nominal values of an object, defined for the subtypes of LampType. For each supported combination of PredefinedType and BaseQuantities there shall be a corresponding instance of the Qto_LampBaseQuantities.
    /// </summary>
    public class Qto_LampBaseQuantities : Qset
    {
        /// <summary>
        /// Adds no members; this and the other Qto and Pset classes here differ from their base
        /// only by type.
        /// </summary>
        public Qto_LampBaseQuantities()
        {
            
        }
    }

    /// <summary>
    /// The TypeUse attribute names IfcFlowStorageDeviceType, whose Occurrence attribute names this
    /// class back; keep the two in step when renaming or moving either class.
    /// </summary>
    [Serializable, TypeUse(typeof(IfcFlowStorageDeviceType))]
    [DataContractAttribute]
    [DomainSchema(Division.IfcSharedBldgServiceElements), DisplayName("Flow Storage Device")]
    public class IfcFlowStorageDevice : IfcDistributionFlowElement
    {
        /// <summary>
        /// The only constructor takes no arguments and sets nothing, so a new occurrence holds only
        /// what IfcDistributionFlowElement initialises.
        /// </summary>
        public IfcFlowStorageDevice()
        { 

        }
    }

    /// <summary>
    /// Only concrete subclasses can be instantiated. Occurrence must name the class whose TypeUse
    /// attribute points here.
    /// </summary>
    [Serializable, Occurrence(typeof(IfcFlowStorageDevice)), DataContractAttribute]
    [DomainSchema(Division.IfcSharedBldgServiceElements), DisplayName("Flow Storage Device")]
    public abstract class IfcFlowStorageDeviceType : IfcDistributionFlowElementType
    {

        /// <summary>
        /// Protected because the class is abstract; the explicit base() call behaves the same as
        /// the implicit one.
        /// </summary>
        protected IfcFlowStorageDeviceType()
            : base()
        {

        }
    }

    /// <summary>
    /// Definition from IAI: Common electric flow device properties.
    ///NOTE   This property set may be further extended with standard or custom properties.
    /// </summary>
    public class Pset_ElectricFlowStorageDeviceTypeCommon : Pset  
    {
        public Pset_ElectricFlowStorageDeviceTypeCommon()
        {
            
        }
    }

    /// <summary>
    /// Definition from IAI: A-priori knowledge on expected quantities and nominal values of an object, defined for the subtypes of ElectricFlowStorageDeviceType. For each supported combination of PredefinedType and BaseQuantities there shall be a corresponding instance of the Qto_ElectricFlowStorageDeviceBaseQuantities.
    /// </summary>
    public class Qto_ElectricFlowStorageDeviceBaseQuantities : Qset   
    {
        public Qto_ElectricFlowStorageDeviceBaseQuantities()
        {
        }
    }

    /// <summary>
    /// Definition from IAI: Property Set definition for history of actuator.
    ///NOTES  1.  Collection of information regarding history information of the actuator.
    ///2.  The definition may be extended by other properties. 
    ///3.  Note that the type “IfcLabel” refers to “STRING”. 
    /// </summary>
    public class Pset_ActuatorPHistory : Pset   
    {
        public Pset_ActuatorPHistory()
        {

        }
    }

    /// <summary>
    /// Definition from IAI: A-priori knowledge on expected quantities and nominal values of an object, defined for the subtypes of ActuatorType. For each supported combination of PredefinedType and BaseQuantities there shall be a corresponding instance of the Qto_ActuatorBaseQuantities.
    /// </summary>
    public class Qto_ActuatorBaseQuantities : Qset  
    {
        public Qto_ActuatorBaseQuantities()
        {
        }
    }
}
