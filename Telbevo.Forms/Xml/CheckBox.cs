/*
 * Maps CheckBox elements to a control that users can edit.
 */
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    [XmlType("CheckBox")]
    public class CheckBox : Control
    {
        public override bool IsEditable => true;
    }
}
