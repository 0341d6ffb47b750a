using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    [XmlType("RadioButton")]
    public class RadioButton : Control
    {
        public override bool IsEditable => true;

        /// <summary>
        /// GroupName, when set, not the control's Name, becomes the lookup key for a radio button's value.
        /// </summary>
        [XmlAttribute("GroupName")]
        public string GroupName { get; set; }
    }
}
