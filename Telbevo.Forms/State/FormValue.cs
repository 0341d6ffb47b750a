/*
 * Pairs one saved Field with the template control of the same name and exposes the key, label and
 * value that FormDictionary stores. The control is looked up once, in the constructor. Value, Name
 * and DisplayName then switch on the control's runtime class name: radio buttons are keyed by
 * group and valued by their label, and other controls pass the field through. A field with no
 * matching control has a null ControlType and is not editable.
 */
using Telbevo.Forms.Extensions;
using Telbevo.Forms.Xml;
using Telbevo.Libraries.Converters;
using System;
using System.Linq;

namespace Telbevo.Forms.State
{
    public class FormValue
    {
        private readonly Control _xmlControl;

        private readonly Field _xmlField;

        public FormValue(Field xmlField, FormTemplate xmlTemplate)
        {
            _ = xmlTemplate ?? throw new ArgumentNullException(nameof(xmlTemplate));

            _xmlField = xmlField ?? throw new ArgumentNullException(nameof(xmlField));

            // Names are matched without regard to case, and the first match wins. When nothing
            // matches, the control stays null; ControlType and IsEditable handle that case.
            _xmlControl = xmlTemplate.Controls.FirstOrDefault(c => c.Name?.Equals(_xmlField.Name, StringComparison.OrdinalIgnoreCase) == true);
        }

        public string Value
        {
            get
            {
                switch (ControlType)
                {
                    case "RadioButton":
                        // Only a checked button yields a value, which is its control's Text. For
                        // example, a checked button labelled Large gives "Large". An unchecked
                        // button gives an empty string, so FormDictionary skips it and it cannot
                        // overwrite the group's checked choice.
                        var isChecked = _xmlField.Value.ToBoolean();

                        if (!isChecked) return string.Empty;

                        return _xmlControl?.Text;

                    default:
                        return _xmlField.Value;
                }
            }
        }

        public string Name
        {
            get
            {
                switch (ControlType)
                {
                    case "RadioButton":
                        // The value falls back to the field's own name when the button has no
                        // GroupName.
                        return ((RadioButton)_xmlControl).GroupName ?? _xmlField.Name;

                    default:
                        return _xmlField.Name;
                }
            }
        }

        public string DisplayName
        {
            get
            {
                switch (ControlType)
                {
                    case "RadioButton":
                        return Name.SanitizeFormFieldName();

                    default:
                        return _xmlControl?.DisplayName;
                }
            }
        }

        /// <summary>
        /// This is the runtime class name, such as "RadioButton" or "EditBox". The switch cases
        /// compare against it, so renaming a control class changes which branch runs.
        /// </summary>
        public string ControlType => _xmlControl?.GetType().Name;

        public bool IsEditable => _xmlControl?.IsEditable ?? false;

        public override string ToString()
        {
            return $"Name: {Name}, DisplayName: {DisplayName}, Value: {Value}, ControlType: {ControlType}";
        }
    }
}
