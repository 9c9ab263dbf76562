/*
 * Declares a concrete, member-less subclass of IfcDistributionFlowElement whose attributes pair it
 * with IfcFlowControllerType and mark it for DataContract serialization.
 */
using System;
using System.ComponentModel;

using System.Runtime.Serialization;
using Eldanix.Schema.IFC;
namespace Eldanix.Schema.IFC
{
    #region IfcFlowController Class
    [Serializable, DomainSchema(Division.IfcSharedBldgServiceElements)]
    [DisplayName("Flow Controller"), TypeUse(typeof(IfcFlowControllerType))]
    [Category("Mechanical/Electrical"), DataContract]
    public class IfcFlowController : IfcDistributionFlowElement
    { }
    #endregion
}
