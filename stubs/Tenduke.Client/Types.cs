// Stand-in for the outside client SDK (Tenduke.Types): the attributes that mark what travels to the server.
using System;

namespace Tenduke.Types
{
	/// <summary>
	/// Marks a class whose <see cref="SerializableFieldAttribute"/> fields travel to and from the server.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class SerializableClassAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a field that travels under <see cref="Name"/>; a string longer than a positive
	/// <see cref="Length"/> is cut to it when written.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializableFieldAttribute : Attribute
	{
		public SerializableFieldAttribute(string name) : this(name, 0) {}

		public SerializableFieldAttribute(string name, int length)
		{
			Name = name;
			Length = length;
		}

		public string Name { get; private set; }

		public int Length { get; private set; }
	}
}
