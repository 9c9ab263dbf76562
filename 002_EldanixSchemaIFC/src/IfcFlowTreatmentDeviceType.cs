using Eldanix.Schema;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace Eldanix.Schema.IFC
{
    /// <summary>
    /// IfcFlowTreatmentDeviceType defines a type object for the occurrence object IfcFlowTreatmentDevice.
    /// 
    /// HISTORY New entity in IFC2x2. In previous releases this type object was part of IfcFlowController.
    /// 
    /// ARM HISTORY New entity in IFC2x2, based on changes in the upper level classification.
    /// </summary>
    [Serializable()]
    [DisplayName("Flow Treatment Device")]
    [DomainSchema(Division.IfcSharedBldgServiceElements)]
    [DataContract()]
    [Occurrence(typeof(IfcFlowTreatmentDevice))]
    public abstract class IfcFlowTreatmentDeviceType : IfcDistributionFlowElementType // ABSTRACT SUPERTYPE
    {


    }
}
