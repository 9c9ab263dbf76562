/*
 * A concrete class that declares no members of its own, so everything comes from
 * IfcDistributionFlowElement; its TypeUse attribute pairs it with IfcFlowMovingDeviceType.
 */
using Eldanix.Attributes;
using Eldanix.Core;
using Eldanix.Meta;
using System;
using System.Runtime.Serialization;
using System.Linq.Expressions;

// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
namespace Eldanix.Schema.IFC
{
	[System.Serializable]
	[DomainSchema(Division.IfcSharedBldgServiceElements)]
	[DataContract]
	[TypeUse(typeof(IfcFlowMovingDeviceType))]
	[System.ComponentModel.DisplayName("Flow Moving Device")]
	public class IfcFlowMovingDevice : IfcDistributionFlowElement
	{
		#region Constructors
		/// <summary>
		/// The public parameterless constructor only runs the base constructor.
		/// </summary>
		public IfcFlowMovingDevice() : base() { }
		#endregion
	}
} // end namespace Eldanix.Schema.IFC
