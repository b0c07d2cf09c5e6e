/*
 * Loads form XSDs from this assembly's embedded resources, either as an XDocument for reading
 * their structure or as a compiled XmlSchemaSet for validation; each call opens its own stream.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Syvitia.No.AltinnTransfer.Core
{
    /// <summary>
    /// Reads the form XSDs embedded in this assembly as "{schemaId}.xsd". A schema id without an
    /// XSD gives null.
    /// </summary>
    internal static class XmlXsdResourceManager
    {
        internal static XDocument GetXsd(string schemaId)
        {
            using (var stream = OpenXsd(schemaId))
            {
                return stream == null ? null : XDocument.Load(stream);
            }
        }

        internal static XmlSchemaSet GetXsdAsSchema(string schemaId)
        {
            using (var stream = OpenXsd(schemaId))
            {
                if (stream == null)
                {
                    return null;
                }
                var schemaSet = new XmlSchemaSet();
                schemaSet.Add(XmlSchema.Read(XmlReader.Create(stream), null));
                // Compile throws if the XSD is invalid, so a set is returned only once it has
                // compiled.
                schemaSet.Compile();
                return schemaSet;
            }
        }

        private static Stream OpenXsd(string schemaId)
        {
            // The resource name must match exactly, so schema id "1460" needs a resource named
            // "1460.xsd"; GetManifestResourceStream gives null when none matches.
            return typeof(XmlXsdResourceManager).GetTypeInfo().Assembly.GetManifestResourceStream(schemaId + ".xsd");
        }
    }
}
