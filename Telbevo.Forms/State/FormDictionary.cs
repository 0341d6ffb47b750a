/*
 * Builds a form's current answers as a dictionary keyed by field name, or by group name for radio
 * buttons. Save events are replayed oldest first, and later values replace earlier ones under the
 * same key. The result holds each key's latest non-blank value from an editable control. A form
 * without a Data element gives an empty dictionary.
 */
using Telbevo.Forms.Xml;
using Telbevo.Libraries.Converters;
using System.Collections.Generic;
using System.Linq;

namespace Telbevo.Forms.State
{
    public class FormDictionary
    {
        public static class Factory
        {
            public static Dictionary<string, FormValue> Create(XmlForm xmlForm)
            {
                var fields = new Dictionary<string, FormValue>();

                if (xmlForm.Data?.Events == null) return fields;

                // OrderBy is stable, so saves with equal times keep their document order. Sorting
                // first means the last write below comes from the latest save.
                foreach (var se in xmlForm.Data.Events.OrderBy(x => x.Time.ToDateTimeNullable()))
                {
                    foreach (var field in se.Fields)
                    {
                        var value = new FormValue(field, xmlForm.Template);

                        // Fields are dropped when they have no matching control, when their
                        // control is read-only (such as TextBox), or when their value is blank. A
                        // later blank save therefore leaves the earlier value in place.
                        if (value.IsEditable && !string.IsNullOrEmpty(value.ControlType) && !string.IsNullOrWhiteSpace(value.Value))
                        {
                            // For radio buttons this is the GroupName, so all buttons of one group
                            // share a single key; a button without a group keeps its own name.
                            var key = value.Name;
                            if (fields.ContainsKey(key))
                            {
                                fields[key] = value;
                            }
                            else
                            {
                                fields.Add(key, value);
                            }
                        }
                    }
                }

                return fields;
            }
           
        }
    }
}
