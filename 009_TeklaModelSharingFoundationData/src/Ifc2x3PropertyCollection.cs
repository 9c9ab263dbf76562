/*
 * Wraps a copied list of property objects so that two collections compare equal when they hold the
 * same items in any order. Equals pairs items one to one, and GetHashCode combines item hashes
 * with XOR, which is order independent to match.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Tekla.ModelSharingFoundation.Data
{
	/// <summary>
	/// Equality ignores order but respects multiplicity: [a,a,b] does not equal [a,b,b]
	/// because each item is matched once against the other collection.
	/// </summary>
	public sealed class Ifc2X3PropertyCollection : IEnumerable<object>, IEquatable<Ifc2X3PropertyCollection>
	{
		private readonly List<object> _properties;

		public Ifc2X3PropertyCollection(IEnumerable<object> properties)
		{
			// Copying means later changes to the caller's sequence do not alter enumeration,
			// equality or hashing.
			_properties = new List<object>(properties);
		}

		IEnumerator<object> IEnumerable<object>.GetEnumerator()
		{
			return _properties.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _properties.GetEnumerator();
		}

		public bool Equals(Ifc2X3PropertyCollection other)
		{
			// Collections of different sizes can never pair up one to one, so this exits before
			// any copying.
			if (_properties.Count != other._properties.Count)
			{
				return false;
			}

			// Each item of this collection removes one equal item from the copy. For [a,b] against
			// [b,a], a removes a and b removes b, so the loop ends and the result is true.
			var remaining = new List<object>(other._properties);

			foreach (object property in _properties)
			{
				if (!remaining.Remove(property))
				{
					return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			var hash = 0;

			foreach (object property in _properties)
			{
				hash ^= property.GetHashCode();
			}

			return hash;
		}

		public override bool Equals(object obj)
		{
			// Rejects null and other types first; only then is the cast safe for the typed Equals.
			return obj is Ifc2X3PropertyCollection && Equals((Ifc2X3PropertyCollection)obj);

		}
	}
}
