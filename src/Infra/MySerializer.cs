/*
 * Converts objects to and from XML text with DataContractSerializer, using T as the contract type.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Infra
{
    public static class MySerializer
    {
        public static string SerializeWithDCS<T>(T objeto)
        {
            using (var texto = new StringWriter())
            {
                // Disposing the XmlWriter first flushes it, so the StringWriter holds the full XML
                // before it is read.
                using (var xml = XmlWriter.Create(texto))
                    new DataContractSerializer(typeof(T)).WriteObject(xml, objeto);
                return texto.ToString();
            }
        }

        public static T DeserializeWithDCS<T>(string texto)
        {
            // Null text is read as an empty string.
            using (var xml = XmlReader.Create(new StringReader(texto ?? string.Empty)))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(xml);
        }
    }
}
