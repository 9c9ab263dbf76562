using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using Eldanix.Schema;

namespace Eldanix.Schema.IFC
{
    #region IfcFlowControllerType
    /// <summary>
    /// A flow controller is a device that regulates the fluid flows by blocking flow or by 
    /// adding energy to flowing fluid. It raises the flow energy and lowers the flow 
    /// resistance. The appropriate subtype of IfcFlowControllerType shall be used for a 
    /// specific performance (like IfcValveType).
    /// </summary>
    /// <remarks>
    /// Specifies the object type, by defining an application domain specific type, 
    /// indirectly by its enumeration, or by both expressing the core type and the element 
    /// by its name. For the general approach of labeling domain specific types in IFC please 
    /// find further information in the properties of the ENTITY IfcElementType within the 
    /// chapter 3.5.12.
    /// </remarks>
    /// <applicability>
    /// Occurrence Type: IfcFlowController
    /// </applicability>
    [Serializable]
    [DataContract]
    [DomainSchema(Division.IfcSharedBldgServiceElements)]
    [Occurrence(typeof(IfcFlowController))]
    [DisplayName("Flow Controller")]
    public abstract class IfcFlowControllerType : IfcDistributionFlowElementType
    {
        /// <summary>
        /// Protected because the type is abstract, so only subtypes can call it; each subtype
        /// stands for one specific performance. It takes no arguments and adds no state, so any
        /// setup comes from IfcDistributionFlowElementType.
        /// </summary>
        protected IfcFlowControllerType() : base() { }
    }
    #endregion //IfcFlowControllerType
}
