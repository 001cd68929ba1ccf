/*
 * Reads an integer version number from XML, either from an XElement's version attribute or child
 * element or from the version attribute at an XmlReader's current node, throwing
 * InvalidOperationException when it is missing or does not parse as an int.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace Solletra.SystemNamespaceExtensions
{
	public static class SerializeHelper
	{
		public static Int32 GetVersion(this XElement element, bool allowDefaultVersionOf1)
		{
			SnAssert.NotNull(element);

			XAttribute attributeVersion = element.Attribute("version");

			string textVersion = null;
			if (attributeVersion != null)
			{
				textVersion = attributeVersion.Value;
			}

			// Check to see if version is specified as an element instead of an attribute.
			if (element.Element("version") != null)
			{
				textVersion = element.Element("version").Value;
			}

			if (textVersion == null)
			{
				// A missing version means 1 only when allowDefaultVersionOf1 is set.
				if (allowDefaultVersionOf1)
				{ return 1; }
				else
				{ throw new InvalidOperationException("element " + element.Name + " doesn't contain a 'version' attribute or element."); }
			}

			int value = 0;
			if (!int.TryParse(textVersion, out value))
			{ throw new InvalidOperationException(string.Format("Couldn't parse version from element \"{0}\".  Attribute value is \"{1}\".", element.Name, textVersion)); }

			return value;
		}

		public static int GetVersion(this XmlReader reader)
		{
			SnAssert.NotNull(reader);

			// Only the attribute is read here, with no default.
			string textVersion = reader.GetAttribute("version");
			if (textVersion == null)
			{ throw new InvalidOperationException("element " + reader.LocalName + " doesn't contain a 'version' attribute."); }

			int value = 0;
			if (!int.TryParse(textVersion, out value))
			{ throw new InvalidOperationException(string.Format("Couldn't parse version from element \"{0}\".  Attribute value is \"{1}\".", reader.LocalName, textVersion)); }

			return value;
		}


	} // End class.
} // End namespace
