/*
 * Maps TextBox elements to a non-editable control; form state ignores values saved for it.
 */
using System.Xml.Serialization;

namespace Telbevo.Forms.Xml
{
    [XmlType("TextBox")]
    public class TextBox : Control
    {
        public override bool IsEditable => false;
    }
}
