using System;
#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
	/// <summary>
	/// Class to identify a reference object format type.
	/// Base for per-format type tags. Each subclass fixes Format and returns its own enum through
	/// TypeInFormat.
	/// </summary>
	public abstract class ReferenceObjectClass
	{
		/// <summary>
		/// Gets the format in which the object is known.
		/// </summary>
		public abstract ReferenceObjectFormat Format { get; }

		/// <summary>
		/// Gets the object type within the <see cref="Format"/>, expressed as an <see cref="System.Enum"/>.
		/// </summary>
		public abstract Enum TypeInFormat
		{
			// This is a boxed value of the format's own enum, for example ReferenceObjectTypeDgn
			// when Format is Dgn.
			get;
		}
	}
}
