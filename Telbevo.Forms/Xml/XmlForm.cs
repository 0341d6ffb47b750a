/*
 * Root GdForm element holding the control template, the saved data and a Version attribute. Data
 * may be null when absent.
 */
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    [XmlType("GdForm")]
    [XmlRoot("GdForm")]
    public class XmlForm
    {
        [XmlElement(ElementName = "Template")]
        public FormTemplate Template { get; set; }

        [XmlElement(ElementName = "Data")]
        public FormData Data { get; set; }

        [XmlAttribute("Version")]
        public string Version { get; set; }
    }
}
