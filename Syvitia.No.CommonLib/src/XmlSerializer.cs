/*
 * Converts a value of type T to an XML string with DataContractSerializer and back; the two static
 * methods share no state.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Syvitia.No.CommonLib
{
    public class XmlSerializer<T>
    {
        public static string SerializeToXml( T objectToSerialize)
        {
            var dataContractSerializer = new DataContractSerializer( typeof( T));
            var sb = new StringBuilder();
            using( var writer = XmlWriter.Create(sb))
            {
                dataContractSerializer.WriteObject(writer, objectToSerialize);
                // The string is read before the writer is disposed, so buffered output must be
                // flushed into the StringBuilder first or the XML may come back cut short.
                writer.Flush();
                return sb.ToString();
            }
        }

        public static T DeserializeFromXmlToObject( string objectXmlToDeserialize)
        {
            // Null or empty input gives default(T), such as null for classes or 0 for int, without
            // throwing.
            if (string.IsNullOrEmpty(objectXmlToDeserialize))
                return default( T);

            using( var reader = XmlReader.Create( new StringReader( objectXmlToDeserialize)))
            {
                var dataContractSerializer = new DataContractSerializer(typeof (T));
                return (T) dataContractSerializer.ReadObject(reader);
            }
        }
    }
}
