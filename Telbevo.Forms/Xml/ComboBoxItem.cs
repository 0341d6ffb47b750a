/*
 * Reads and writes one ComboBoxItem element holding a Text attribute. ReadXml consumes only the
 * start tag, which fits the empty elements that WriteXml produces; the ComboBox loop relies on
 * that advance.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    [XmlType("ComboBoxItem")]
    public class ComboBoxItem : IXmlSerializable
    {
        [XmlAttribute("Text")]
        public string Text { get; set; }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "ComboBoxItem")
            {
                Text = reader["Text"];
                reader.Read();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // This method writes its own element because ComboBox.WriteXml calls it directly
            // rather than through XmlSerializer.
            writer.WriteStartElement("ComboBoxItem");

            writer.WriteAttributeString("Text", Text);
            
            writer.WriteEndElement();
        }
    }
}
