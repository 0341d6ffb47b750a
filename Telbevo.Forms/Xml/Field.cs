using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    /// <summary>
    /// One saved value of a SaveEvent, the empty element &lt;Field Name="..." Value="..."/&gt;.
    /// </summary>
    [XmlType("Field")]
    public class Field : IXmlSerializable
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Value")]
        public string Value { get; set; }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Leaves the reader on this element; SaveEvent's loop does the Read that moves on.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Field")
            {
                Name = reader["Name"];

                Value = reader["Value"];
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Field");

            writer.WriteAttributeString("Name", Name);

            writer.WriteAttributeString("Value", Value);

            writer.WriteEndElement();
        }
    }
}
