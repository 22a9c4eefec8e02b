/*
 * Attributes that map a settings class to XML for the XML engine: the root element of the class,
 * and the child node of each stored property (one node for a value, repeated nodes for a list).
 */
using System;

namespace Rallato.XMLEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public class XMLDocumentAttribute : Attribute
	{
		public XMLDocumentAttribute(string rootNodeName)
		{
			NodeName = rootNodeName;
		}

		public string NodeName { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class XMLSingleNodeAttribute : Attribute
	{
		public XMLSingleNodeAttribute(string nodeName)
		{
			NodeName = nodeName;
		}

		public string NodeName { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class XMLListAttribute : Attribute
	{
		public XMLListAttribute(string nodeName)
		{
			NodeName = nodeName;
		}

		public string NodeName { get; private set; }
	}
}
