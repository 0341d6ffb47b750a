/*
 * Reads and writes one save of a form: its Guid, its Time text, and the Field values captured at
 * that time. FormDictionary orders saves by Time. ReadXml stops without moving past the end of its
 * element and leaves that step to FormData.ReadXml.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    public class SaveEvent : IXmlSerializable
    {
        public IList<Field> Fields { get; } = new List<Field>();

        public string Guid { get; set; }

        public string Time { get; set; }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "SaveEvent")
            {
                Guid = reader["Guid"];

                Time = reader["Time"];

                // The reader moves to the first Field. Each Field's own ReadXml is followed by one
                // Read here before the loop checks the next node.
                if (reader.ReadToDescendant("Field"))
                {
                    while (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Field")
                    {
                        Field field = new Field();
                        field.ReadXml(reader);
                        Fields.Add(field);
                        reader.Read();
                    }
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // This method writes its own element because FormData.WriteXml calls it directly
            // rather than through XmlSerializer.
            writer.WriteStartElement("SaveEvent");

            writer.WriteAttributeString("Guid", Guid);

            writer.WriteAttributeString("Time", Time);

            foreach (var item in Fields)
            {
                item.WriteXml(writer);
            }

            writer.WriteEndElement();
        }
    }
}
