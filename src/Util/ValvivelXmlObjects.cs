/*
 * Converts objects to and from XML text with XmlSerializer, in string and file variants, and
 * supplies a Dictionary that can itself be XML-serialized as item elements, each holding a key and
 * a value. The generic methods pass typeof(T) to the Type-based ones, so serialization follows the
 * declared type rather than the runtime type. The dictionary can also be flattened to a delimited
 * string that stores each value as the XML produced by SaveObjectToString, and FromString rebuilds
 * it from that string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace VALVIVEL.PrireVan.Util
{
    public static class ValvivelXmlObjects
    {
        public static object LoadObjectFromString(Type type, string xmlData)
        {
            object res = null;
            var serializer = new XmlSerializer(type);
            // The serializer is built before this check; input for which IsNullOrEmpty is true
            // returns null, which the generic overload then casts to T.
            if (xmlData.IsNullOrEmpty())
                return res;
            using (var stringReader = new StringReader(xmlData))
            {
                res = serializer.Deserialize(stringReader);
            }

            return Convert.ChangeType(res, type);
        }

        public static string SaveObjectToString(Type type, object obj)
        {
            var res = new StringBuilder();
            var serializer = new XmlSerializer(type);

            if (obj == null)
                return String.Empty;
            using (var stringWriter = new StringWriter(res))
            {
                serializer.Serialize(stringWriter, obj);
            }
            return res.ToString();
        }

        public static T LoadObjectFromString<T>(string xmlData)
        {
            return (T)LoadObjectFromString(typeof(T), xmlData);
        }

        public static T LoadObjectFromFile<T>(string xmlFileName)
        {
            return LoadObjectFromString<T>(File.ReadAllText(xmlFileName));
        }

        public static string SaveObjectToString<T>(T obj)
        {
            return SaveObjectToString(typeof(T), obj);
        }

        public static void SaveObjectToFile<T>(T obj, string xmlFileName)
        {
            var xmlData = SaveObjectToString(typeof(T), obj);

            // A null object serializes to an empty string, so nothing is written and an existing
            // file keeps its content.
            if (!xmlData.IsNullOrEmpty())
                File.WriteAllText(xmlFileName, xmlData);
        }
    }

    [XmlRoot("dictionary")]
    [Serializable]
    public class ValvivelXmlDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // IsEmptyElement has to be read before Read moves past the start tag; for a
            // self-closing container, that Read already consumes the whole element.
            var wasEmpty = reader.IsEmptyElement; // Backup if container is a root node or a dictionary itself

            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            // read container element
            reader.Read();

            // if container was empty we're done
            if (wasEmpty)
                return;

            // read elements
            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                var key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                var value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Entries are added to whatever the dictionary already holds, and a repeated key
                // makes Add throw ArgumentException.
                Add(key, value);
                reader.ReadEndElement();
                // MoveToContent skips whitespace and comments between items, so the loop condition
                // sees either the next item or the container's end tag.
                reader.MoveToContent();
            }

            // Read end element of dictionary container if it is a dictionary itself
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes only the items; the surrounding container element is left to the caller, while
        /// ReadXml consumes both container tags itself.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            // Write all dictionary elements to file
            foreach (var key in Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }

        #endregion IXmlSerializable Members

        /// <summary>
        /// Creates a string representation from the dictionary.
        /// </summary>
        /// <param name="itemDelimiter">Key/Value pair delimiter</param>
        /// <param name="keyValueDelimiter">Key and value delimiter</param>
        /// <returns></returns>
        public string ToString(string itemDelimiter, string keyValueDelimiter)
        {
            // Each entry becomes key, keyValueDelimiter, the value's XML and itemDelimiter, so the
            // result ends with an itemDelimiter that FromString's RemoveEmptyEntries drops.
            // FromString can split the text back only if itemDelimiter appears in no key or value
            // XML and keyValueDelimiter appears in no key.
            var strValues = new StringBuilder();

            foreach (var item in this)
                strValues.Append("{0}{1}{2}{3}", item.Key, keyValueDelimiter, ValvivelXmlObjects.SaveObjectToString(item.Value), itemDelimiter);

            return strValues.ToString();
        }

        /// <summary>
        /// Sets the dictionary to the specific string representation.
        /// </summary>
        /// <param name="values">String containing the dictionary values</param>
        /// <param name="itemDelimiter">Key/Value pair delimiter</param>
        /// <param name="keyValueDelimiter">Key and value delimiter</param>
        public void FromString(string values, string itemDelimiter, string keyValueDelimiter)
        {
            string[] splitItems = null;
            string[] splitKeyValues = null;

            // Clearing comes first, so empty values or delimiters leave the dictionary empty.
            this.Clear();

            if (values.IsNullOrEmpty() || itemDelimiter.IsNullOrEmpty() || keyValueDelimiter.IsNullOrEmpty())
                return;

            splitItems = values.Split(new string[] { itemDelimiter }, StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < splitItems.Length; i++)
            {
                // Splitting into at most two parts keeps later delimiters inside the value: with
                // "=", an item such as 1=<?xml version="1.0"?>... yields key "1" and keeps
                // version="1.0" in the value XML. The key goes through Convert.ChangeType, so TKey
                // must be convertible from string.
                splitKeyValues = splitItems[i].Split(new string[] { keyValueDelimiter }, 2, StringSplitOptions.RemoveEmptyEntries);
                Add((TKey)Convert.ChangeType(splitKeyValues[0], typeof(TKey)), ValvivelXmlObjects.LoadObjectFromString<TValue>(splitKeyValues[1]));
            }
        }
    }
}
