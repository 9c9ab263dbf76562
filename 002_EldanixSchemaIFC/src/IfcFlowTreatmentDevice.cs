using Eldanix.Schema;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace Eldanix.Schema.IFC
{
    /// <summary>
    /// IfcFlowTreatmentDevice defines a single element that is specialized to influence a fluid flow; not by conveying,
    /// distributing or controlling the flow, but by performing some process on the flow.
    /// </summary>
    [Serializable()]
    [TypeUse(typeof(IfcFlowTreatmentDeviceType))]
    [DisplayName("Flow Treatment Device")]
    [DomainSchema(Division.IfcSharedBldgServiceElements)]
    [DataContract()]
    public class IfcFlowTreatmentDevice : IfcDistributionFlowElement // ENTITY
    {


    }
}
