/*
 * Declares an abstract type class for energy conversion devices and two empty Qset subclasses;
 * none adds members, so all behaviour comes from the base classes.
 */
using System;
using System.ComponentModel;

using System.Runtime.Serialization;
using Eldanix.Schema.IFC;
namespace Eldanix.Schema.IFC
{
    #region IfcEnergyConversionDeviceType Class
    /// <summary>
    /// Abstract, so only derived types can be instantiated.
    /// </summary>
    [Serializable, DomainSchema(Division.IfcSharedBldgServiceElements)]
    [Occurrence(typeof(IfcEnergyConversionDevice))]
    [DataContract(), DisplayName("Energy Conversion Device")]
    public abstract class IfcEnergyConversionDeviceType : IfcDistributionFlowElementType
    { }
    #endregion

    #region Qto_EvaporatorBaseQuantities Class
    /// <summary>
    /// Differs from Qset only by its type, which separates it from the other quantity sets.
    /// </summary>
    public class Qto_EvaporatorBaseQuantities : Qset
    { }
    #endregion

    #region Qto_EngineBaseQuantities Class
    public class Qto_EngineBaseQuantities : Qset
    { }
    #endregion
}
