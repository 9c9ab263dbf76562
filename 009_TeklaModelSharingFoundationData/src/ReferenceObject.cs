using System;
using Tekla.Common.Geometry;


#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
	/// <summary>
	/// The ReferenceObject holds information about a single object in reference model. It is read only.
	/// </summary>
	public sealed class ReferenceObject
	{
		/// <summary>
		/// All fields are readonly and set only in the constructor, and there are no setters.
		/// </summary>
		private readonly ReferenceObjectId _referenceObjectId;
		private readonly ReferenceObjectClass _referenceObjectClass;
		private readonly AxisAlignedBox3 _boundingBox;
		/// <summary>
		/// The oriented box is optional, while the axis-aligned box, being a struct, is always
		/// present.
		/// </summary>
		private readonly Box3? _orientedBoundingBox;
		private readonly ReferenceObjectGuid _referenceObjectGuid;
		private readonly GeometryClassification _geometryClassification;

		/// <summary>
		/// Arguments are stored as given and none is validated.
		/// </summary>
		public ReferenceObject(ReferenceObjectId referenceObjectId, ReferenceObjectClass referenceObjectClass, AxisAlignedBox3 boundingBox, Box3? orientedBoundingBox, ReferenceObjectGuid referenceObjectGuid, GeometryClassification geometryClassification)
		{
			_referenceObjectId = referenceObjectId;
			_referenceObjectClass = referenceObjectClass;
			_boundingBox = boundingBox;
			_orientedBoundingBox = orientedBoundingBox;
			_referenceObjectGuid = referenceObjectGuid;
			_geometryClassification = geometryClassification;
		}

		/// <summary>
		/// The ReferenceObjectId identifies an object in the reference model.
		/// </summary>
		public ReferenceObjectId ReferenceObjectId
		{

			get { return _referenceObjectId; }
		}

		/// <summary>
		/// The ReferenceObjectClass identifies an object's class and it can be followed to the underlying object.
		/// </summary>
		public ReferenceObjectClass ReferenceObjectClass
		{

			get { return _referenceObjectClass; }

		}

		/// <summary>
		/// The ReferenceObjectBoundingBox returns the object's axis-aligned bounding box.
		/// </summary>
		public AxisAlignedBox3 BoundingBox
		{

			get { return _boundingBox; }
		}

		/// <summary>
		///  The ReferenceObjectOrientedBoundingBox returns the object's object-oriented bounding box. No scale.
		/// </summary>
		public Box3? OrientedBoundingBox
		{

			get { return _orientedBoundingBox; }
		}

		/// <summary>
		/// The ReferenceObjectGuid identifies an object uniquely in the reference model. The ReferenceObjectGuid is also an ifc Guid.
		/// </summary>
		public ReferenceObjectGuid ReferenceObjectGuid
		{

			get { return _referenceObjectGuid; }

		}

		/// <summary>
		/// The ReferenceObjectGeometryClassification enumeration defines the types of the ReferenceObject's geometry using ifc classifications.
		/// </summary>
		public GeometryClassification GeometryClassification
		{

			get { return _geometryClassification; }
		}

		/// <summary>
		/// Text representation of the reference object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Ifc objects show the guid in its Ifc text form, and every other format uses the
			// guid's default text. The result looks like "(Ifc<type> <ifc guid>)" for Ifc and
			// "(DWG<type> <guid>)" for Dwg.
			if (_referenceObjectClass.Format == ReferenceObjectFormat.Ifc)
			{
				return string.Format("({0} {1})", _referenceObjectClass, _referenceObjectGuid.AsIfcString());
			}
			else
			{
				return string.Format("({0} {1})", _referenceObjectClass, _referenceObjectGuid);
			}
		}
	}
}
