/*
 * Writes an object to an XML file and reads one back with XmlSerializer. The short DeserializeXml
 * overload forwards to the full one with both checking and catching turned off, so its failures
 * reach the caller.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BrinoLix.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object serializationObject, string fullPath)
        {
            // Uses the object's runtime type, so a derived object is written with its own type's
            // elements; a null object fails here.
            var serializer = new XmlSerializer(serializationObject.GetType());
            // StreamWriter creates the file, or overwrites an existing one.
            using (var writer = new StreamWriter(fullPath))
            {
                serializer.Serialize(writer, serializationObject);
            }
        }

        public static object DeserializeXml(Type serializationClass, string fullPath)
        {
            return DeserializeXml(serializationClass, fullPath, false, false);
        }

        /// <summary>
        /// With useCanDeserializeToCheck, a file whose root the type can't read gives null; with
        /// catchExceptions, so does any failure.
        /// </summary>
        public static object DeserializeXml(Type serializationClass, string fullPath, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(serializationClass);
                // The using block disposes the reader on each return path, including the null
                // returned by the root check.
                using (XmlReader reader = XmlReader.Create(fullPath))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                // Reached only when catchExceptions is true; otherwise the exception filter is
                // false and the exception propagates.
                return null;
            }
        }
    }
}
