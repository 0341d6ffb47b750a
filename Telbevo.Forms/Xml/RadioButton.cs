using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    [XmlType("RadioButton")]
    public class RadioButton : Control
    {
        /// <summary>
        /// GroupName, when set, not the control's Name, becomes the lookup key for a radio button's value.
        /// </summary>
        public override bool IsEditable => true;

        [XmlAttribute("GroupName")]
        public string GroupName { get; set; }
    }
}
