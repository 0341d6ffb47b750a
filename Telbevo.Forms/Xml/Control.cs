/*
 * Base for every template control. XmlSerializer fills Name, TabOrder and Text from attributes,
 * and each concrete subclass states whether users can edit it.
 */
using Telbevo.Forms.Extensions;
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    public abstract class Control
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("TabOrder")]
        public string TabOrder { get; set; }

        [XmlAttribute("Text")]
        public string Text { get; set; }

        public string DisplayName => string.IsNullOrEmpty(Name) ? null : Name.SanitizeFormFieldName();

        public abstract bool IsEditable { get; }
    }
}
