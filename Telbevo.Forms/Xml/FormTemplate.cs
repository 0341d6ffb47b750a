/*
 * Holds a template's identifying attributes and the controls it defines. FormValue looks up
 * controls here by name.
 */
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    [XmlType("Template")]
    public class FormTemplate
    {
        [XmlAttribute("Guid")]
        public string Guid { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("DateCreated")]
        public string DateCreated { get; set; }

        [XmlAttribute("Revision")]
        public string Revision { get; set; }

        /// <summary>
        /// Controls are read from the Page element. Each child's element name selects its subclass,
        /// so a control type not listed here is not read into the array.
        /// </summary>
        [XmlArray("Page")]
        [XmlArrayItem(typeof(DateTimePicker))]
        [XmlArrayItem(typeof(EditBox))]
        [XmlArrayItem(typeof(TextBox))]
        [XmlArrayItem(typeof(CheckBox))]
        [XmlArrayItem(typeof(RadioButton))]
        [XmlArrayItem(typeof(ComboBox))]
        public Control[] Controls;
    }
}
