/*
 * Reads and writes the Data element: three identifying attributes and a list of SaveEvent
 * children. Each save event is read and written by SaveEvent itself. This class only moves the
 * reader between events and past the end of Data. FormDictionary later re-sorts the events by Time
 * before using them.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    public class FormData : IXmlSerializable
    {
        public IList<SaveEvent> Events { get; } = new List<SaveEvent>();

        public string Guid { get; set; }

        public string TemplateGuid { get; set; }

        public string TemplateRevision { get; set; }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Any other element is left unread, and the object keeps its empty defaults.
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Data")
            {
                Guid = reader["Guid"];

                TemplateGuid = reader["TemplateGuid"];

                TemplateRevision = reader["TemplateRevision"];

                if (reader.ReadToDescendant("SaveEvent"))
                {
                    while (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "SaveEvent")
                    {
                        SaveEvent saveEvent = new SaveEvent();
                        saveEvent.ReadXml(reader);
                        Events.Add(saveEvent);
                        // SaveEvent.ReadXml stops without moving past its own element. This Read
                        // steps beyond that node before the loop checks for the next SaveEvent.
                        reader.Read();
                    }
                }

                // Moves past the node the loop stopped on, normally the closing Data tag, so
                // XmlSerializer resumes after this element.
                reader.Read();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // XmlSerializer writes the Data element itself; only its attributes and children go here.
            // Written in the same order they are read; null attributes are written as whatever
            // XmlWriter emits for null.
            writer.WriteAttributeString("Guid", Guid);

            writer.WriteAttributeString("TemplateGuid", TemplateGuid);

            writer.WriteAttributeString("TemplateRevision", TemplateRevision);

            foreach (var item in Events)
            {
                item.WriteXml(writer);
            }
        }
    }
}
