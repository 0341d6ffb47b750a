/*
 * Reads a form document whose template lists typed controls and whose data holds timed save
 * events. It checks the parsed model, a write-then-read round trip, and the field lookup built
 * from that model. The lookup tests show which values survive: for each field the newest save
 * wins, blank values and fields without an editable control are left out, radio buttons are
 * grouped by GroupName, and labels come from SanitizeFormFieldName. The last test covers empty
 * documents, null constructor arguments, unparsable times and missing names.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Telbevo.Forms.Extensions;
using Telbevo.Forms.State;
using Telbevo.Forms.Xml;
using Xunit;

namespace Telbevo.Tests
{
    public class FormTests
    {
        // The later save stands first, so only the time order lets it win.
        private const string Intake = @"<GdForm Version=""1"">
  <Template Guid=""t1"" Name=""Intake"" DateCreated=""2026-01-01"" Revision=""2"">
    <Page>
      <TextBox Name=""Heading"" TabOrder=""1"" Text=""Intake""/>
      <EditBox Name=""Patient_Name"" TabOrder=""2""/>
      <DateTimePicker Name=""DateOfBirth"" TabOrder=""3""/>
      <CheckBox Name=""Consent"" TabOrder=""4""/>
      <RadioButton Name=""SmokerYes"" TabOrder=""5"" Text=""Yes"" GroupName=""Smoking_Status""/>
      <RadioButton Name=""SmokerNo"" TabOrder=""6"" Text=""No"" GroupName=""Smoking_Status""/>
      <ComboBox Name=""BloodType"" TabOrder=""7"">
        <ComboBoxItem Text=""A""/>
        <ComboBoxItem Text=""B""/>
      </ComboBox>
      <EditBox Name=""Notes"" TabOrder=""8""/>
    </Page>
  </Template>
  <Data Guid=""d1"" TemplateGuid=""t1"" TemplateRevision=""2"">
    <SaveEvent Guid=""s2"" Time=""2026-02-01T10:00:00"">
      <Field Name=""Patient_Name"" Value=""Jane Doe""/>
      <Field Name=""DateOfBirth"" Value="" ""/>
      <Field Name=""SmokerYes"" Value=""False""/>
      <Field Name=""SmokerNo"" Value=""true""/>
      <Field Name=""Heading"" Value=""Changed""/>
      <Field Name=""Unknown"" Value=""Lost""/>
    </SaveEvent>
    <SaveEvent Guid=""s1"" Time=""2026-01-01T09:00:00"">
      <Field Name=""Patient_Name"" Value=""Jane Roe""/>
      <Field Name=""DateOfBirth"" Value=""1980-05-04""/>
      <Field Name=""BloodType"" Value=""A""/>
    </SaveEvent>
  </Data>
</GdForm>";

        /// <summary>
        /// Built once and shared, since every test reads XmlForm and one also writes it.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(XmlForm));

        private static XmlForm Read(string xml) => (XmlForm)Serializer.Deserialize(new StringReader(xml));

        /// <summary>
        /// Used for both the first read and the round trip, so writing must keep control types and
        /// order, attributes, save-event order and every field, even the ones the lookup later
        /// ignores.
        /// </summary>
        private static void AssertIntake(XmlForm form)
        {
            Assert.Equal("t1", form.Template.Guid);
            Assert.Equal(new[] { "TextBox", "EditBox", "DateTimePicker", "CheckBox", "RadioButton", "RadioButton", "ComboBox", "EditBox" },
                form.Template.Controls.Select(c => c.GetType().Name));
            Assert.Equal(new[] { "Heading", "Patient_Name", "DateOfBirth", "Consent", "SmokerYes", "SmokerNo", "BloodType", "Notes" },
                form.Template.Controls.Select(c => c.Name));
            Assert.Equal("Smoking_Status", ((RadioButton)form.Template.Controls[5]).GroupName);
            var comboBox = (ComboBox)form.Template.Controls[6];
            // TabOrder stays as text: the attribute comes back as the string 7.
            Assert.Equal("7", comboBox.TabOrder);
            Assert.Equal(new[] { "A", "B" }, comboBox.Items.Select(i => i.Text));

            Assert.Equal("d1", form.Data.Guid);
            Assert.Equal("2", form.Data.TemplateRevision);
            // Save events keep document order, newest first here, and Time stays as raw text.
            Assert.Equal(new[] { "2026-02-01T10:00:00", "2026-01-01T09:00:00" }, form.Data.Events.Select(e => e.Time));
            // All six fields of the first save are kept, Heading and Unknown included.
            Assert.Equal(6, form.Data.Events[0].Fields.Count);
            Assert.Equal(new[] { "Patient_Name=Jane Roe", "DateOfBirth=1980-05-04", "BloodType=A" },
                form.Data.Events[1].Fields.Select(f => f.Name + "=" + f.Value));
        }

        [Fact]
        public void ReadsTemplateAndData()
        {
            AssertIntake(Read(Intake));
        }

        [Fact]
        public void WrittenFormReadsBackTheSame()
        {
            var writer = new StringWriter();
            // The whole model is written back to XML text, which is then read again and must pass
            // the same checks.
            Serializer.Serialize(writer, Read(Intake));

            AssertIntake(Read(writer.ToString()));
        }

        [Fact]
        public void LookupKeepsLatestEditableValues()
        {
            var fields = FormDictionary.Factory.Create(Read(Intake));

            // Heading is a TextBox, Unknown matches no control, and Consent and Notes were never
            // saved, so none of them is a key; the two radio buttons share one key, their
            // GroupName.
            Assert.Equal(new[] { "BloodType", "DateOfBirth", "Patient_Name", "Smoking_Status" }, fields.Keys.OrderBy(k => k));
            // The save listed first has the later Time, so its patient name wins over the older
            // one.
            Assert.Equal("Jane Doe", fields["Patient_Name"].Value);
            // The newer save's DateOfBirth is a single space, so the older saved date is kept
            // instead.
            Assert.Equal("1980-05-04", fields["DateOfBirth"].Value);
            // SmokerNo is saved as lower-case true and SmokerYes as False, so the group's value is
            // the chosen button's Text, No.
            Assert.Equal("No", fields["Smoking_Status"].Value);
            // Underscores become spaces, and each inner capital letter gets a space before it.
            Assert.Equal("Patient Name", fields["Patient_Name"].DisplayName);
            Assert.Equal("Date Of Birth", fields["DateOfBirth"].DisplayName);
            Assert.Equal("Smoking Status", fields["Smoking_Status"].DisplayName);
        }

        [Fact]
        public void SanitizeFormFieldNameMakesLabels()
        {
            Assert.Equal("Patient Name", "Patient_Name".SanitizeFormFieldName());
            Assert.Equal("Date Of Birth", "DateOfBirth".SanitizeFormFieldName());
            // Blank and null names both give an empty label rather than throwing.
            Assert.Equal("", " ".SanitizeFormFieldName());
            Assert.Equal("", ((string)null).SanitizeFormFieldName());
        }

        [Fact]
        public void ErrorPaths()
        {
            // A form with no Data element yields an empty lookup.
            Assert.Empty(FormDictionary.Factory.Create(Read(@"<GdForm><Template><Page/></Template></GdForm>")));

            var template = new FormTemplate { Controls = new Control[0] };
            // Each constructor argument is checked, and the exception names the parameter.
            Assert.Equal("xmlField", Assert.Throws<ArgumentNullException>(() => new FormValue(null, template)).ParamName);
            Assert.Equal("xmlTemplate", Assert.Throws<ArgumentNullException>(() => new FormValue(new Field(), null)).ParamName);

            var fields = FormDictionary.Factory.Create(Read(@"<GdForm><Template><Page><EditBox Name=""Notes""/></Page></Template>
  <Data>
    <SaveEvent Time=""2026-03-01T00:00:00""><Field Name=""Notes"" Value=""Parsed""/></SaveEvent>
    <SaveEvent Time=""not a time""><Field Name=""Notes"" Value=""Unparsed""/></SaveEvent>
  </Data></GdForm>"));
            // The save with a parsable Time wins over the later-listed one whose Time is not a
            // time.
            Assert.Equal("Parsed", fields["Notes"].Value);

            // A control without a Name and a radio button without a GroupName.
            fields = FormDictionary.Factory.Create(Read(@"<GdForm><Template><Page><TextBox/><EditBox Name=""Notes""/><RadioButton Name=""Urgent"" Text=""Yes""/></Page></Template>
  <Data><SaveEvent><Field Name=""Notes"" Value=""Seen""/><Field Name=""Urgent"" Value=""True""/></SaveEvent></Data></GdForm>"));
            // A nameless TextBox in the template does not stop the lookup.
            Assert.Equal("Seen", fields["Notes"].Value);
            // A radio button without a GroupName is keyed by its own Name, and True selects its
            // Text.
            Assert.Equal("Yes", fields["Urgent"].Value);
            Assert.Equal("Urgent", fields["Urgent"].DisplayName);
        }
    }
}
