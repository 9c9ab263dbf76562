using System;

namespace Tekla.ModelSharingFoundation.Data
{
	public class Ifc2X3PropertySingleValue : IEquatable<Ifc2X3PropertySingleValue>
	{
		private readonly string _description;
		private readonly string _name;
		private readonly object _value;

		public Ifc2X3PropertySingleValue(string name, string description, object value)
		{
			_name = name;
			_description = description;
			_value = value;
		}

		public string Name
		{
			get { return _name; }
		}

		public string Description
		{
			get { return _description; }
		}

		public object Value
		{
			get { return _value; }
		}

		/// <summary>
		/// A null name or value on this side, or a null other, throws rather than comparing unequal;
		/// the optional description may be null.
		/// </summary>
		public bool Equals(Ifc2X3PropertySingleValue other)
		{
			return
				_name.Equals(other._name) &&
				string.Equals(_description, other._description) &&
				_value.Equals(other._value);
		}

		public override int GetHashCode()
		{
			// XOR means swapping the name and description strings gives the same hash, which is
			// allowed since Equals still separates them.
			return
				_name.GetHashCode() ^
				(_description == null ? 0 : _description.GetHashCode()) ^
				_value.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// Types derived from this class also pass this check and compare field by field.
			return obj is Ifc2X3PropertySingleValue && Equals((Ifc2X3PropertySingleValue)obj);
		}

		public override string ToString()
		{
			return string.Format("{0}: {1}", _name, _value);
		}
	}
}
