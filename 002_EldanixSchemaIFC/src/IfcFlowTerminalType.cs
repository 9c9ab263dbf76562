/*
 * Defines an abstract IFC type entity that adds no members to IfcDistributionFlowElementType; its
 * attributes tie it to the IfcFlowTerminal occurrence class and declare a Body representation as a
 * solid model using IfcSolidModel.
 */
namespace Eldanix.Schema.IFC
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using Eldanix.Geometry;
    using Eldanix.Numeric;

    // ENTITY IfcFlowTerminalType
	//     SUBTYPE OF (IfcDistributionFlowElementType);
	// END_ENTITY;

    [Serializable]
    [DataContract]
    [DisplayName("Flow Terminal")]
    [Occurrence(typeof(IfcFlowTerminal))]
    [DomainSchema(Division.IfcSharedBldgServiceElements)]
    [Representation(RepresentationIdentifier.Body, RepresentationType.SolidModel, typeof(IfcSolidModel))]
    public abstract class IfcFlowTerminalType : IfcDistributionFlowElementType
    {
        /// <summary>
        /// Protected because the class is abstract, so only subclasses call it; it does no setup.
        /// </summary>
        protected IfcFlowTerminalType()
        {
            
        }
    }		
}
