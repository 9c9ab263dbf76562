using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

using BuildingSmart.IFC.UoM;
using Eldanix.Schema.IFC.IO;


namespace Eldanix.Schema.IFC
{
	/// <summary>
	/// PURPOSE:	This entity handles the representation of the external topological representation of structured products. It can either be used directly to represent a structured product shapes, or it can be used as the underlying representation for a IfcTextLiteralOcurrence or other presentation resources.
	///
	/// HISTORY:	New reusable entity in release IFC2x Edition 3.
	///
	/// IFC2x Edition 3 CHANGE:	Use of IfcTextLiteralOccurrence has been deprecated, IfcAnnotation with Annotation type = EXTRACT is to be used instead.
	/// </summary>
	[System.Serializable]
	[DataContractAttribute]
	[DomainSchema(Division.IfcRepresentationResource)]
	[DisplayName("Topology")]
	public class IfcTopologyRepresentation : IfcShapeModel
	{
        /// <summary>
        /// Only a TopologyRepresentationIdentifier is accepted, not a general
        /// RepresentationIdentifier, so a topology representation is always built with a topology
        /// identifier; the call binds to the matching IfcShapeModel overload.
        /// </summary>
        public IfcTopologyRepresentation(IfcRepresentationContext rc_,
                                         TopologyRepresentationIdentifier ri_,
                                         RepresentationType rt_)
            : base(rc_, ri_, rt_)
		{
		}
        /// <summary>
        /// Same identifier rule as above; the items array goes to the base constructor as given,
        /// with no null or empty check here.
        /// </summary>
        public IfcTopologyRepresentation(IfcRepresentationContext rc_,
                                         TopologyRepresentationIdentifier ri_,
                                         RepresentationType rt_,
                                         IfcRepresentationItem[] itms_)
            : base(rc_, ri_, rt_, itms_)
		{
		}
	}
}
