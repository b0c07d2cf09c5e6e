/*
 * Creates an XmlValidator from the XSD resource for a schema id, throwing ArgumentException when
 * no schema is found for that id; base adapter construction depends on this.
 */
using System;
using System.Xml.Schema;

namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    internal class XmlValidatorFactory
    {
        internal static XmlValidator CreateXmlValidator(string schemaId)
        {
            var validationSchema = XmlXsdResourceManager.GetXsdAsSchema(schemaId);

            if (validationSchema == null)
            {
                throw new ArgumentException("Schema with schema ID: " + schemaId + " is not supported by CreateXmlValidator!", "schemaId");
            }

            return new XmlValidator(validationSchema);
        }
    }
}
