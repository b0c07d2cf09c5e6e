/*
 * Checks XML text against a compiled schema set by reading it to the end through a validating
 * reader.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Syvitia.No.AltinnTransfer.Core
{
    /// <summary>
    /// Validates XML text against one form's schema set; the first error found is kept in
    /// ErrorMessage.
    /// </summary>
    internal class XmlValidator
    {
        private readonly XmlSchemaSet _schemaSet;

        internal XmlValidator(XmlSchemaSet schemaSet)
        {
            _schemaSet = schemaSet;
        }

        internal string ErrorMessage { get; private set; }

        internal bool ValidateXml(string xml)
        {
            // Reset here so that an error from an earlier call doesn't make this call report
            // false.
            ErrorMessage = null;
            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema, Schemas = _schemaSet };
            try
            {
                using (var reader = XmlReader.Create(new StringReader(xml), settings))
                {
                    // No ValidationEventHandler is set, so the first schema error throws and stops
                    // reading; reading every node is what makes the reader validate the whole
                    // document.
                    while (reader.Read())
                    {
                    }
                }
            }
            catch (XmlException ex)
            {
                ErrorMessage = ex.Message;
            }
            catch (XmlSchemaValidationException ex)
            {
                ErrorMessage = ex.Message;
            }
            return ErrorMessage == null;
        }
    }
}
