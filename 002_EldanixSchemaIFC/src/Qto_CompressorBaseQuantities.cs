using System.Linq.Expressions;
using Eldanix.Attributes;
using Eldanix.Core;
using Eldanix.Meta;

// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
namespace Eldanix.Schema.IFC
{
	/// <summary>
	/// Adds no attributes or members, so Qset alone defines its behaviour here.
	/// </summary>
	public class Qto_CompressorBaseQuantities : Qset
	{
		#region Constructors
		public Qto_CompressorBaseQuantities() : base() { }
		#endregion
	}
} // end namespace Eldanix.Schema.IFC
