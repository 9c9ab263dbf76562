/*
 * Models a face's outer boundary as an IfcFaceBound, passing each loop and orientation to the
 * base.
 */
namespace Eldanix.Schema.IFC
{
	[System.Serializable, System.Runtime.Serialization.DataContractAttribute()]
	[System.ComponentModel.DisplayName("Face Outer Bound")]
	public class IfcFaceOuterBound : IfcFaceBound
	{
		public IfcFaceOuterBound(IfcLoop bound, bool orientation)
			: base(bound, orientation)
		{
		}

		/// <summary>
		/// Omitting orientation is the same as passing true.
		/// </summary>
		public IfcFaceOuterBound(IfcLoop bound)
			: base(bound, true)
		{
		}
	} // class
} // namespace
