/*
 * Reads and writes JSON with Newtonsoft's JsonSerializer directly on files; DeserializeString
 * writes the text to a temp file and deserializes from there.
 */
using System;
using System.IO;
using Ralbenex.GALRONEX.Common.IO;
using Newtonsoft.Json;

namespace Ralbenex.GALRONEX.Common.WebRequest
{
    public static class JsonHelper
    {
        /// <summary>
        /// Passes through a temp file unique to each call, removed once it has been read.
        /// </summary>
        public static T DeserializeString<T>(string json)
        {
            // The Guid in "N" format is 32 hex digits with no dashes, so the name differs on each
            // call.
            string file = Path.Combine(RalbenexPath.LocalTempMicenServicesPath, "jsonreponse" + Guid.NewGuid().ToString("N"));
            FileUtil.WriteFile(file, json);
            FileUtil.WaitForFile(file);
            try
            {
                return DeserializeFile<T>(file);
            }
            finally
            {
                // In finally, so the temp file is deleted even when deserialization throws.
                File.Delete(file);
            }
        }

        public static T DeserializeFile<T>(string filePath)
        {
            using (StreamReader sr = File.OpenText(filePath))
            {
                JsonSerializer oJsonSerializer = new JsonSerializer();
                return (T) oJsonSerializer.Deserialize(sr, typeof(T));
            }
        }

        internal static void SerializeToFile(string outPath, object obj)
        {
            // File.CreateText overwrites any existing file at outPath.
            using (StreamWriter sw = File.CreateText(outPath))
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.Serialize(sw, obj);
            }
        }
    }
}
