// Stand-in for the outside client SDK (Tenduke.ServerInterface): how objects travel to and from the server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using Tenduke.Types;

namespace Tenduke.ServerInterface
{
	/// <summary>
	/// Writes a value as XML: text for strings, numbers, enums and GUIDs, an &lt;item&gt; per element of a
	/// list, and for a [SerializableClass] object its short type name and an element per
	/// [SerializableField] field that is not null. Reads it back into a given type.
	/// </summary>
	internal static class Serializer
	{
		public static XElement Write(string name, object value, int length)
		{
			var element = new XElement(name);
			var text = value as string;
			var list = value as IEnumerable;
			if (text != null)
			{
				element.Value = length > 0 && text.Length > length ? text.Substring(0, length) : text;
			}
			else if (value.GetType().IsPrimitive || value.GetType().IsEnum || value is Guid)
			{
				element.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
			}
			else if (list != null)
			{
				foreach (object item in list)
				{
					element.Add(item == null ? new XElement("item") : Write("item", item, 0));
				}
			}
			else
			{
				string typeName = value.GetType().Name;
				element.SetAttributeValue("type", typeName.Split('`')[0]);
				foreach (var field in Fields(value.GetType()))
				{
					object fieldValue = field.Key.GetValue(value);
					if (fieldValue != null)
					{
						element.Add(Write(field.Value.Name, fieldValue, field.Value.Length));
					}
				}
			}
			return element;
		}

		public static object Read(XElement element, Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			if (type == typeof(string))
			{
				return element.Value;
			}
			if (type.IsEnum)
			{
				return Enum.Parse(type, element.Value);
			}
			if (type == typeof(Guid))
			{
				return Guid.Parse(element.Value);
			}
			if (type.IsPrimitive)
			{
				return Convert.ChangeType(element.Value, type, CultureInfo.InvariantCulture);
			}
			if (typeof(IEnumerable).IsAssignableFrom(type))
			{
				Type itemType = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(string);
				var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
				foreach (XElement item in element.Elements("item"))
				{
					list.Add(Read(item, itemType));
				}
				return list;
			}
			object value = Activator.CreateInstance(type, true);
			foreach (var field in Fields(type))
			{
				XElement child = element.Element(field.Value.Name);
				if (child != null)
				{
					field.Key.SetValue(value, Read(child, field.Key.FieldType));
				}
			}
			return value;
		}

		/// <summary>
		/// The [SerializableField] fields of the type, those of its bases first.
		/// </summary>
		private static IEnumerable<KeyValuePair<FieldInfo, SerializableFieldAttribute>> Fields(Type type)
		{
			var types = new Stack<Type>();
			for (; type != null; type = type.BaseType)
			{
				types.Push(type);
			}
			foreach (Type declaring in types)
			{
				foreach (FieldInfo field in declaring.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var attribute = field.GetCustomAttribute<SerializableFieldAttribute>();
					if (attribute != null)
					{
						yield return new KeyValuePair<FieldInfo, SerializableFieldAttribute>(field, attribute);
					}
				}
			}
		}
	}
}
