/*
 * Reads a settings document of the XML engine into a new object of its class: the root element is
 * the class's XMLDocument name, each XMLSingleNode property takes the text of its child node and
 * each XMLList property the texts of its repeated child nodes. A property whose node is missing
 * keeps the value the constructor gave it. Values are in the invariant culture; an enum is given by
 * member name or by the number of a member.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Rallato.XMLEngine
{
	public static class XMLDocumentReader
	{
		/// <summary>
		/// The object stored in the file. Throws IOException or XmlException when the file cannot be
		/// read, InvalidDataException when its root is not the class's document and FormatException
		/// when a node's text is not a value of its property.
		/// </summary>
		public static T Load<T>(string path) where T : new()
		{
			XElement root = XDocument.Load(path).Root;
			XMLDocumentAttribute document = (XMLDocumentAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(XMLDocumentAttribute));
			if (root.Name.LocalName != document.NodeName)
				throw new InvalidDataException(string.Format("the root element is <{0}>, not <{1}>", root.Name.LocalName, document.NodeName));

			T target = new T();
			foreach (PropertyInfo property in typeof(T).GetProperties())
			{
				XMLSingleNodeAttribute single = (XMLSingleNodeAttribute)Attribute.GetCustomAttribute(property, typeof(XMLSingleNodeAttribute));
				XMLListAttribute list = (XMLListAttribute)Attribute.GetCustomAttribute(property, typeof(XMLListAttribute));
				if (single != null && root.Element(single.NodeName) != null)
				{
					property.SetValue(target, Parse(root.Element(single.NodeName), property.PropertyType));
				}
				else if (list != null && root.Element(list.NodeName) != null)
				{
					Type itemType = property.PropertyType.GetGenericArguments()[0];
					IList items = (IList)Activator.CreateInstance(property.PropertyType);
					foreach (XElement node in root.Elements(list.NodeName))
						items.Add(Parse(node, itemType));
					property.SetValue(target, items);
				}
			}
			return target;
		}

		private static object Parse(XElement node, Type type)
		{
			string text = node.Value.Trim();
			try
			{
				if (type.IsEnum)
				{
					object member = Enum.Parse(type, text);
					if (!Enum.IsDefined(type, member))
						throw new ArgumentException("no member of the enum");
					return member;
				}
				return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
			{
				throw new FormatException(string.Format("<{0}>: \"{1}\" is not a value of type {2}", node.Name.LocalName, text, type.Name), e);
			}
		}
	}
}
