using System;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591 //there is a lot of public API without XML comments

namespace Tekla.ModelSharingFoundation.Data
{
	/// <summary>
	/// ReferenceObjectClassIfc represents the type of an object in the <see cref="ReferenceObjectFormat.Ifc"/> format, expressed as a value of the <see cref="ReferenceObjectTypeIfc"/>
	/// </summary>
	public class ReferenceObjectClassIfc : ReferenceObjectClass
	{
		private readonly ReferenceObjectTypeIfc _referenceObjectType;

		/// <summary>
		/// Format is always Ifc for this class, and the type value is stored as given.
		/// </summary>
		public ReferenceObjectClassIfc(ReferenceObjectTypeIfc referenceObjectType)
		{
			_referenceObjectType = referenceObjectType;
		}

		public override ReferenceObjectFormat Format
		{
			get { return ReferenceObjectFormat.Ifc; }
		}
		public override Enum TypeInFormat
		{
			get { return _referenceObjectType; }
		}
		[SuppressMessage("Microsoft.Design", "CA1062: Microsoft.Design : Disable this warning")] // _referenceObjectType
		public override string ToString()
		{
			// The enum value's name follows the prefix directly. A value not defined in the enum
			// prints as its number.
			return string.Format("Ifc{0}", _referenceObjectType);
		}
	}
}
