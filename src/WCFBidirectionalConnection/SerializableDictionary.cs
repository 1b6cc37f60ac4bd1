using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WCFBidirectionalConnection.Interfaces.Datastructures
{
    /// <summary>
    /// A dictionary that XmlSerializer can write and read: each pair is one "item" element holding
    /// its key and its value, each written by an XmlSerializer of its own type.
    /// </summary>
    public class SerializableDictionary<TKey, TValue>: Dictionary<TKey, TValue>, IXmlSerializable
    {
        private static readonly XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
        private static readonly XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            var isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
                return;
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                reader.ReadStartElement("item");
                var key = (TKey)keySerializer.Deserialize(reader);
                this[key] = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var pair in this)
            {
                writer.WriteStartElement("item");
                keySerializer.Serialize(writer, pair.Key);
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
            }
        }
    }
}
