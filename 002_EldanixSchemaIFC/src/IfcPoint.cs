/*
 * An abstract point class that extends IfcGeometricRepresentationItem and implements two select
 * interfaces, so a point can be used wherever either interface is expected.
 */
using Eldanix.Attributes;
using Eldanix.Core;
using System;
using System.Runtime.Serialization;
using System.Linq.Expressions;

// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
namespace Eldanix.Schema.IFC
{
	[System.Serializable]
	[System.ComponentModel.DisplayName("Point")]
	[DataContract]
	public abstract class IfcPoint : IfcGeometricRepresentationItem, IfcGeometricSetSelect, IfcPointOrVertexPoint
	{
		#region Constructors
		/// <summary>
		/// Only subclasses can call this constructor.
		/// </summary>
		protected IfcPoint() : base() { }
		#endregion
	}
} // end namespace Eldanix.Schema.IFC
