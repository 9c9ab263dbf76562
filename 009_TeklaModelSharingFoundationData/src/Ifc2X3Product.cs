/*
 * Describes an IFC 2x3 product by its owner history, name, description and object type, each set
 * once at construction and read back through properties.
 */
namespace Tekla.ModelSharingFoundation.Data
{
	public class Ifc2X3Product
	{
		private readonly string _description;
		private readonly string _name;
		private readonly string _objectType;
		private readonly Ifc2X3OwnerHistory _ownerHistory;

		/// <summary>
		/// Nothing is checked, so the owner history or any of the strings may be null.
		/// </summary>
		public Ifc2X3Product(Ifc2X3OwnerHistory ownerHistory, string name, string description, string objectType)
		{
			_ownerHistory = ownerHistory;
			_name = name;
			_description = description;
			_objectType = objectType;
		}

		public Ifc2X3OwnerHistory OwnerHistory
		{
			get { return _ownerHistory; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Description
		{
			get { return _description; }
		}

		public string ObjectType
		{
			get { return _objectType; }
		}
	}
}
