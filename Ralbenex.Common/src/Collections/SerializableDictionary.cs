/*
 * A Dictionary that writes and reads itself as XML through IXmlSerializable: each entry is an item
 * element holding key and value elements, and each key and value goes through its own
 * XmlSerializer. ReadXml adds what it reads to the entries already held.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Ralbenex.Common.Collections
{
	/// <summary>
	/// Dictionnaire sérialisable en XML : &lt;item&gt;&lt;key&gt;...&lt;/key&gt;&lt;value&gt;...&lt;/value&gt;&lt;/item&gt; par entrée
	/// </summary>
	[Serializable]
	[XmlRoot("dictionary")]
	public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
	{
		public SerializableDictionary() { }

		protected SerializableDictionary(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
			// An empty element such as <dictionary/> has no end tag, so after reading it the
			// method returns before ReadEndElement.
			bool vide = reader.IsEmptyElement;
			reader.Read();
			if (vide)
				return;
			reader.MoveToContent();
			// Loops until the dictionary's closing tag; MoveToContent skips whitespace between
			// items.
			while (reader.NodeType != XmlNodeType.EndElement)
			{
				reader.ReadStartElement("item");
				reader.ReadStartElement("key");
				TKey key = (TKey)keySerializer.Deserialize(reader);
				reader.ReadEndElement();
				reader.ReadStartElement("value");
				TValue value = (TValue)valueSerializer.Deserialize(reader);
				reader.ReadEndElement();
				// Add throws on a key already present, whether it came earlier in the XML or was
				// already in the dictionary.
				Add(key, value);
				reader.ReadEndElement();
				reader.MoveToContent();
			}
			reader.ReadEndElement();
		}

		/// <summary>
		/// Writes only the item elements; the wrapping element is written by the XmlSerializer that
		/// serializes the dictionary.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
			foreach (KeyValuePair<TKey, TValue> pair in this)
			{
				writer.WriteStartElement("item");
				writer.WriteStartElement("key");
				keySerializer.Serialize(writer, pair.Key);
				writer.WriteEndElement();
				writer.WriteStartElement("value");
				valueSerializer.Serialize(writer, pair.Value);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}
	}
}
