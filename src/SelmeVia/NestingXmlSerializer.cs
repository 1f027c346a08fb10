/*
 * Stores objects as fragments inside one shared XML file, each addressed by a slash-separated path
 * whose first segment must name the root element. SerializeContent loads the file, or starts a
 * fresh root, and creates any missing path elements. It then replaces only the target element's
 * content with the inner XML of XmlSerializer output and saves, leaving other branches of the file
 * untouched. DeserializeContent requires the file, the root and every path element to exist, wraps
 * the stored fragment in a "content" root and deserializes it. A null object is stored as
 * xsi:nil="true" with empty content and read back as null.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SelmeVia
{
	public static class NestingXmlSerializer
	{
		/// <summary>
		/// {0} is the root element name and {1} its inner XML. The template builds a new empty file
		/// root and also wraps a stored fragment for deserialization.
		/// </summary>
		const string EMPTY_XML =
			"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<{0} xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\n{1}</{0}>";

		public static void SerializeContent(String fileName, String xmlPath, Object obj)
		{
			string[] nodeNames = getNodeNames(xmlPath);
			XmlDocument document = createDocument(nodeNames[0], fileName);
			XmlElement objElement = expandObjElement(nodeNames, document.DocumentElement);
			if (obj == null)
			{
				// Marks the element nil and clears its children, so a later read returns null
				// without deserializing.
				appendNullAttribute(objElement, document);
				objElement.InnerXml = "";
			}
			else
			{
				// Clears a nil mark left by an earlier null write, which would otherwise make the
				// next read return null.
				objElement.RemoveAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance");
				// The runtime type is serialized, not a declared type, and only the children of
				// its root are stored. The path element takes the place of that root.
				objElement.InnerXml = serializeObjElementContent(obj.GetType(), obj);
			}

			// GetDirectoryName is empty for a bare file name. In that case no directory is created
			// and the file is written relative to the current directory.
			string dir = Path.GetDirectoryName(fileName);
			if (!String.IsNullOrEmpty(dir))
				Directory.CreateDirectory(dir);
			document.Save(fileName);
		}
        
		public static Object DeserializeContent(String fileName, String xmlPath, Type objType)
		{
			string[] nodeNames = getNodeNames(xmlPath);
			XmlDocument document = loadDocument(nodeNames[0], fileName);
			// Unlike the write path, a missing element here throws instead of being created.
			XmlElement objElement = findObjElement(nodeNames, document.DocumentElement);
			if (checkNullAttribute(objElement))
				return null;
			return deserializeObjElementContent(objType, objElement.InnerXml);
		}

		static String[] getNodeNames(String xmlPath)
		{
			if (xmlPath == null)
				throw new ArgumentNullException("Invalid path - the xml path is empty");
			// Split always returns at least one element. Example: "Settings/Grid" gives
			// ["Settings", "Grid"], and "" gives [""].
			string[] result = xmlPath.Split('/');
			if (result.Length == 0)
				throw new ArgumentException("Invalid path - at least one node must be present in the xml path");
			return result;
		}

		static XmlElement findObjElement(string[] nodeNames, XmlElement rootElement)
		{
			XmlElement result = rootElement;
			// The loop starts at 1 because index 0 is the root, whose name loadDocument has
			// already checked. The element indexer returns the first child with that name, or
			// null.
			for (int i = 1; i < nodeNames.Length; i++)
				if ((result = result[nodeNames[i]]) == null)
					throw new XmlException("Invalid path - node was not found (" + nodeNames[i] + ")");
			return result;
		}

		static XmlElement expandObjElement(string[] nodeNames, XmlElement rootElement)
		{
			XmlElement result = rootElement;
			for (int i = 1; i < nodeNames.Length; i++)
			{
				// Only the first child with a given name is followed, so duplicate sibling names
				// in the file are never reached.
				XmlElement element = result[nodeNames[i]];
				if (element == null)
				{
					element = result.OwnerDocument.CreateElement(nodeNames[i]);
					result.AppendChild(element);
				}
				result = element;
			}
			return result;
		}

		static XmlDocument loadDocument(string rootNodeName, string fileName)
		{
			XmlDocument document = new XmlDocument();
			// A null XmlResolver stops loading from fetching external DTDs or entities.
			document.XmlResolver = null;
			document.Load(fileName);
			if (document.DocumentElement.Name != rootNodeName)
				throw new XmlException("Invalid path - root node was not found (" + rootNodeName + ")");
			return document;
		}

		static XmlDocument createDocument(string rootNodeName, string fileName)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			// An existing file is reused only if it parses and its root matches. A missing,
			// malformed or differently rooted file is replaced by a fresh root, and the save then
			// overwrites its old content. Only XmlException is caught, so IO errors propagate.
			if (File.Exists(fileName))
			{
				try
				{
					document.Load(fileName);
					if (document.DocumentElement.Name == rootNodeName)
						return document;
				}
				catch (XmlException)
				{
				}
			}
			document.LoadXml(String.Format(EMPTY_XML, rootNodeName, ""));
			return document;
		}

		static void appendNullAttribute(XmlElement objElement, XmlDocument document)
		{
			// Every existing attribute is removed, not only a previous nil, before xsi:nil is
			// added.
			objElement.Attributes.RemoveAll();
			XmlAttribute attribute = document.CreateAttribute("xsi", "nil", "http://www.w3.org/2001/XMLSchema-instance");
			attribute.Value = "true";
			objElement.Attributes.Append(attribute);
		}

		static String serializeObjElementContent(Type objType, object obj)
		{
			XmlSerializer serializer = new XmlSerializer(objType);
			TextWriter stringWriter = null;
			XmlDocument document;
			try
			{
				stringWriter = new StringWriter();
				serializer.Serialize(stringWriter, obj);
				document = new XmlDocument();
				// Parsing the output again strips the XML declaration and lets the type's root
				// element be dropped through DocumentElement.
				document.LoadXml(stringWriter.ToString());
			}
			finally
			{
				if (stringWriter != null)
					stringWriter.Close();
			}
			// Attributes on the serializer's root, such as its namespace declarations, are left
			// out because only the children are returned.
			return document.DocumentElement.InnerXml;
		}

		static bool checkNullAttribute(XmlElement objElement)
		{
			return objElement.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") == "true";
		}

		static object deserializeObjElementContent(Type objType, string xml)
		{
			// The root override makes the serializer expect the "content" wrapper built below, not
			// the type's own root name.
			XmlSerializer serializer = new XmlSerializer(objType, new XmlRootAttribute("content"));
			string fullXml = String.Format(EMPTY_XML, "content", xml);
			TextReader stringReader = null;
			try
			{
				stringReader = new StringReader(fullXml);
				return serializer.Deserialize(stringReader);
			}
			finally
			{
				if (stringReader != null)
					stringReader.Close();
			}
		}
	}
}
