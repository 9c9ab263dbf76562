/*
 * Describes one typed parent-child link between two reference objects. The relationship type,
 * parent and child are fixed at construction and only read afterwards.
 */
namespace Tekla.ModelSharingFoundation.Data
{
	/// <summary>
	/// ReferenceObjectHierarchyRelationship describes a single relation of <see cref="HierarchyRelationshipType"/> between two <see cref="ReferenceObject"/>s, a Parent and a Child.
	/// </summary>
	public class ReferenceObjectHierarchyRelationship
	{
		private readonly ReferenceObject _parent;
		private readonly ReferenceObject _child;
		private readonly HierarchyRelationshipType _relationshipType;

		public ReferenceObjectHierarchyRelationship(ReferenceObject parent, ReferenceObject child, HierarchyRelationshipType relationshipType)
		{
			_parent = parent;
			_child = child;
			_relationshipType = relationshipType;
		}

		public ReferenceObject Parent
		{
			get { return _parent; }
		}

		public ReferenceObject Child
		{
			get { return _child; }
		}

		public HierarchyRelationshipType RelationshipType
		{
			get { return _relationshipType; }
		}

		public override string ToString()
		{
			// The parent and the child print through ReferenceObject.ToString, so an IFC object
			// shows its IFC-form Guid here.
			return string.Format("{0}: Parent {1}, Child {2}", _relationshipType, _parent, _child);
		}
	}
}
