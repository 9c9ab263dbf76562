using System;
using System.Xml.Serialization;
using BuildingSmart.IFC.UoM;
using Eldanix.Schema.IFC.IO;
using System.Runtime.Serialization;


namespace Eldanix.Schema.IFC
{
	/// <summary>
	/// PURPOSE:	This Express type is used to indicate supporting information about the shape used to represent an
	///             Ifc structured product and its occurrence. This information allow to distinguish multiple shape
	///             representations. The information defined are not for general use by users, but intended for the use by
	///             software developers.
	/// </summary>
	[System.Serializable]
	[DataContractAttribute]
	public abstract class IfcShapeModel : IfcRepresentation
	{
        /// <param name="rc_"><see cref="IfcRepresentation.ContextOfItems"/></param>
        /// <param name="ri_"><see cref="IfcRepresentation.RepresentationIdentifier"/></param>
        /// <param name="rt_"><see cref="IfcRepresentation.RepresentationType"/></param>
        public IfcShapeModel(IfcRepresentationContext rc_,
                             RepresentationIdentifier ri_,
                             RepresentationType rt_)
            : base(rc_, ri_, rt_)
		{
		}
        /// <param name="rc_"><see cref="IfcRepresentation.ContextOfItems"/></param>
        /// <param name="ri_"><see cref="IfcRepresentation.RepresentationIdentifier"/></param>
        /// <param name="rt_"><see cref="IfcRepresentation.RepresentationType"/></param>
        /// <param name="itms_"><see cref="IfcRepresentation.Items"/></param>
        public IfcShapeModel(IfcRepresentationContext rc_,
                             RepresentationIdentifier ri_,
                             RepresentationType rt_,
                             IfcRepresentationItem[] itms_)
            : base(rc_, ri_, rt_, itms_)
		{
		}
        /// <param name="rc_"><see cref="IfcRepresentation.ContextOfItems"/></param>
        /// <param name="ri_"><see cref="IfcRepresentation.RepresentationIdentifier"/></param>
        /// <param name="rt_"><see cref="IfcRepresentation.RepresentationType"/></param>
        public IfcShapeModel(IfcRepresentationContext rc_,
                             TopologyRepresentationIdentifier ri_,
                             RepresentationType rt_)
            : base(rc_, ri_, rt_)
		{
		}
        /// <param name="rc_"><see cref="IfcRepresentation.ContextOfItems"/></param>
        /// <param name="ri_"><see cref="IfcRepresentation.RepresentationIdentifier"/></param>
        /// <param name="rt_"><see cref="IfcRepresentation.RepresentationType"/></param>
        /// <param name="itms_"><see cref="IfcRepresentation.Items"/></param>
        public IfcShapeModel(IfcRepresentationContext rc_,
                             TopologyRepresentationIdentifier ri_,
                             RepresentationType rt_,
                             IfcRepresentationItem[] itms_)
            : base(rc_, ri_, rt_, itms_)
		{
		}
	}
}
