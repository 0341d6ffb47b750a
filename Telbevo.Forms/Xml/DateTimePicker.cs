/*
 * Maps DateTimePicker elements to a control that users can edit.
 */
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    [XmlType("DateTimePicker")]
    public class DateTimePicker : Control
    {
        public override bool IsEditable => true;
    }
}
