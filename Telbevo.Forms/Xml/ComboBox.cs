/*
 * Reads and writes a ComboBox element by hand: its Name and TabOrder attributes plus a list of
 * ComboBoxItem children. Reading each item is delegated to ComboBoxItem.ReadXml, which moves the
 * reader forward for this loop. The reader is left after the element for XmlSerializer to
 * continue.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    public class ComboBox : Control, IXmlSerializable
    {
        public override bool IsEditable => true;

        public IList<ComboBoxItem> Items { get; } = new List<ComboBoxItem>();

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // When the reader is not on a ComboBox element, nothing is consumed and Items stays
            // empty.
            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "ComboBox")
            {
                Name = reader["Name"];

                TabOrder = reader["TabOrder"];

                // Each ComboBoxItem.ReadXml moves past its own start tag, so this loop needs no
                // extra Read. It stops at the first node that is not a ComboBoxItem element.
                if (reader.ReadToDescendant("ComboBoxItem"))
                {
                    while (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "ComboBoxItem")
                    {
                        ComboBoxItem cbi = new ComboBoxItem();
                        cbi.ReadXml(reader);
                        Items.Add(cbi);
                    }
                }

                // Steps past the node the loop stopped on, normally the closing ComboBox tag.
                reader.Read();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // XmlSerializer writes the ComboBox element itself; only its attributes and children go here.

            writer.WriteAttributeString("Name", Name);

            writer.WriteAttributeString("TabOrder", TabOrder);

            foreach (var item in Items)
            {
                item.WriteXml(writer);
            }
        }
    }
}
