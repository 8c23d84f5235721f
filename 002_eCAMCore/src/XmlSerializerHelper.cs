/*
 * Converts objects to and from XML text with XmlSerializer, building a new serializer for the
 * requested type on each call; null or empty input gives null in every method rather than an
 * exception.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace eCAM.Core
{
    /// <summary>
    /// XmlSerializerHelper  - helper class to serialize and deserialize xml
    /// </summary>
    public static class XmlSerializerHelper
    {
        public static string XmlSerialize(object item)
        {
            if (item != null)
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (StreamWriter writer = new StreamWriter(memoryStream))
                    {
                        // Uses the runtime type, so a derived instance is written with its own
                        // members and root element.
                        XmlSerializer serializer = new XmlSerializer(item.GetType());
                        serializer.Serialize(writer, item);
                        byte[] data = memoryStream.ToArray();
                        // The StreamWriter writes UTF-8 by default, so the captured bytes are
                        // decoded back with UTF-8 to form the XML string.
                        return Encoding.UTF8.GetString(data, 0, data.Length);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns object, so callers must cast the result to T.
        /// </summary>
        public static object XmlDeserialize<T>(string item)
        {
            if(string.IsNullOrEmpty(item))
            {
                return null;
            }

            using (StringReader reader = new StringReader(item))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                return serializer.Deserialize(reader);
            }
        }

        public static object XmlDeserialize(Stream stream, Type type)
        {
            if(stream!=null && type!=null)
            {
                XmlSerializer serializer = new XmlSerializer(type);
                return serializer.Deserialize(stream);
            }
            return null;
        }
    }
}
