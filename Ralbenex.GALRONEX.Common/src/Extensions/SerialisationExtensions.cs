/*
 * Converts objects to and from XML with XmlSerializer, through a file or a string. Serialization
 * uses the object's runtime type, so a null object cannot be serialized. Deserialization uses the
 * type T given by the caller. The file methods go through FileUtil: writing first makes sure the
 * folder exists, and reading first waits for the file.
 */
using Ralbenex.GALRONEX.Common.IO;
using System;
using System.IO;
using System.Xml.Serialization;

namespace Ralbenex.GALRONEX.Common.Extensions
{
    public static class SerialisationExtensions
    {
        public static void SerialiserToFile<T>(this T toSerialize, string outputPath)
        {
            FileUtil.TryToCreateFileDirectory(outputPath);

            var xmlSerializer = new XmlSerializer(toSerialize.GetType());
            // This StreamWriter constructor replaces an existing file and writes UTF-8.
            using (var streamWriter = new StreamWriter(outputPath))
            {
                xmlSerializer.Serialize(streamWriter, toSerialize);
                streamWriter.Flush();
                streamWriter.Close();
            }
            // A full garbage collection and a wait for pending finalizers follow every file write.
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }
        public static string SerialiserToString<T>(this T toSerialize)
        {
            var xmlSerializer = new XmlSerializer(toSerialize.GetType());
            string serialString = null;
            using (TextWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
                textWriter.Flush();
                textWriter.Close();
                // The text can still be read after Close because a StringWriter keeps its buffer;
                // its encoding is UTF-16, so the XML declaration names utf-16.
                serialString = textWriter.ToString();
            }
            return serialString;
        }

        /// <summary>
        /// The type read is T and is not taken from the file; a root element that does not match T
        /// makes Deserialize throw InvalidOperationException.
        /// </summary>
        public static T DeserialiserFile<T>(this string inputPath)
        {
            FileUtil.WaitForFile(inputPath);
            T objectDeserialized;
            var xmlSerializer = new XmlSerializer(typeof (T));
            using (var streamWriter = new StreamReader(inputPath))
            {
                objectDeserialized = (T) xmlSerializer.Deserialize(streamWriter);
                streamWriter.Close();
            }
            return objectDeserialized;
        }
        public static T DeserialiserString<T>(this string objectString)
        {
            T objectDeserialized;
            var xmlSerializer = new XmlSerializer(typeof(T));
            using (var textReader = new StringReader(objectString))
            {
                objectDeserialized = (T)xmlSerializer.Deserialize(textReader);
                textReader.Close();
            }
            return objectDeserialized;
        }

        
    }
}
