using System;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZalsaRen.Common
{
    /// <summary>
    /// A model whose instances are equal when their public readable properties are equal.
    /// </summary>
    [Serializable]
    public abstract class ComparableType<T> : IEquatable<T> where T : class
    {
        public virtual bool Equals(T other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (other.GetType() != GetType()) return false;
            foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
                if (!Equals(p.GetValue(this, null), p.GetValue(other, null))) return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as T);
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }
    }

    /// <summary>
    /// Comparison helpers of the models.
    /// </summary>
    public static class Fonctions
    {
        /// <summary>
        /// Two values can be compared when both are set or both are null.
        /// </summary>
        public static bool AreComparable(object first, object second)
        {
            return (first == null) == (second == null);
        }
    }

    /// <summary>
    /// Deep copy of a serializable object.
    /// </summary>
    public static class CloneTools
    {
        public static object CreateClone(object source)
        {
            if (source == null) return null;
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }
    }

    /// <summary>
    /// The bytes of an image, to be written in base 64 in a flux.
    /// </summary>
    public static class ImageToBase64
    {
        public static byte[] GetBytesFromImage(System.Drawing.Image image)
        {
            if (image == null) return null;
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}

namespace ZalsaRen.Common.Xml
{
    using System.Xml.Serialization;

    /// <summary>
    /// Reads an object from its XML text with XmlSerializer.
    /// </summary>
    public static class XmlSerialization
    {
        /// <summary>
        /// With ignoreErrors, an empty or unreadable text gives null (the type's default) instead of an exception.
        /// </summary>
        public static T LoadFromString<T>(string content, bool ignoreErrors)
        {
            try
            {
                if (string.IsNullOrEmpty(content))
                    return default(T);
                var serializer = new XmlSerializer(typeof(T));
                using (var reader = new StringReader(content))
                    return (T)serializer.Deserialize(reader);
            }
            catch (InvalidOperationException)
            {
                if (!ignoreErrors) throw;
                return default(T);
            }
        }

        public static T LoadFromString<T>(string content)
        {
            return LoadFromString<T>(content, false);
        }
    }
}
