/*
 * An abstract class that declares no members of its own. Its Occurrence attribute names
 * IfcFlowMovingDevice, and IfcFlowMovingDevice's TypeUse attribute names this class back.
 */
using Eldanix.Attributes;
using Eldanix.Core;
using Eldanix.Meta;
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Runtime.Serialization;

// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming

namespace Eldanix.Schema.IFC
{
	[System.Serializable]
	[Occurrence(typeof(IfcFlowMovingDevice))]
	[System.ComponentModel.DisplayName("Flow Moving Device")]
	[DataContract]
	[DomainSchema(Division.IfcSharedBldgServiceElements)]
	public abstract class IfcFlowMovingDeviceType : IfcDistributionFlowElementType
	{
		#region Constructors
		/// <summary>
		/// Protected, so only subclasses can call this constructor, and it does nothing beyond the
		/// base constructor.
		/// </summary>
		protected IfcFlowMovingDeviceType() : base() { }
		#endregion
	}
} // end namespace Eldanix.Schema.IFC
