namespace Eldanix.Schema.IFC
{
	[System.Serializable, System.Runtime.Serialization.DataContractAttribute()]
	[System.ComponentModel.DisplayName("Face Outer Bound")]
	public class IfcFaceOuterBound : IfcFaceBound
	{
		public IfcFaceOuterBound(IfcLoop a, bool b)
			: base(a, b)
		{
		}

		/// <summary>
		/// Omitting the flag passes true to the base constructor.
		/// </summary>
		public IfcFaceOuterBound(IfcLoop a)
			: base(a, true)
		{
		}
	} // class
} // namespace
