using System;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
	/// <summary>
	/// ReferenceObjectClassDwg represents the type of an object in the <see cref="ReferenceObjectFormat.Dwg"/> format, expressed as a value of the <see cref="ReferenceObjectTypeDwg"/>
	/// </summary>
	public class ReferenceObjectClassDwg : ReferenceObjectClass
	{
		private readonly ReferenceObjectTypeDwg _referenceObjectType;

		public ReferenceObjectClassDwg(ReferenceObjectTypeDwg referenceObjectType)
		{
			_referenceObjectType = referenceObjectType;
		}

		public override ReferenceObjectFormat Format
		{
			get { return ReferenceObjectFormat.Dwg; }
		}
		public override Enum TypeInFormat
		{
			get { return _referenceObjectType; }
		}
		[SuppressMessage("Microsoft.Design", "CA1062: Microsoft.Design : Disable this warning")] // _referenceObjectType
		public override string ToString()
		{
			return string.Format("DWG{0}", _referenceObjectType);
		}
	}
}
