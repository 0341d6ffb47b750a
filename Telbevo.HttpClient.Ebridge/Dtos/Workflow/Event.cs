/*
 * Models one entry in a workflow case: who created it and when, type and subtype codes, and
 * optional payload values that only some events fill in, such as file, text, meeting and call
 * details. Destinations and Fields add routing and form data, and the two helpers classify the
 * event by file extension or by type codes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Telbevo.HttpClient.Ebridge.Dtos.Workflow
{
    public class Event
    {
        public long Id { get; set; }
        public int TypeId { get; set; }
        public int SubTypeId { get; set; }
        public bool IsDefault { get; set; }
        public int CreatedByDeviceId { get; set; }
        public string CreatedByDisplayName { get; set; }
        public int? CreatedByChildDeviceId { get; set; }
        public string CreatedByChildDisplayName { get; set; }
        public DateTime CreatedTime { get; set; }
        public DateTime AddedTime { get; set; }

        // optional properties, need to check for null before accessing
        public string ControlName { get; set; }
        public int? FileId { get; set; }
        public string ClientFileName { get; set; }
        public string ServerFolderPath { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool? IsPrivate { get; set; }
        public DateTime? LabelTime { get; set; }
        public string SoundName { get; set; }
        /// <summary>
        /// Not nullable, so it reads 0 when never set, despite sitting among the optional values.
        /// </summary>
        public int ItemOrder { get; set; }
        public string AcknowledgeRequest { get; set; }
        public long? MeetingId { get; set; }
        public bool? IsAudioOnly { get; set; }
        public string ObjectId { get; set; }

        // as well as fields and destinations
        public List<Destination> Destinations { get; set; }
        /// <summary>
        /// Unlike Field.Values, neither this list nor Destinations is initialised here, so both can
        /// be null.
        /// </summary>
        public List<Field> Fields { get; set; }

        // encryption properties
        public string Salt { get; set; }
        public string IV { get; set; }
        public int Iterations { get; set; }
        public long EncryptionTypeId { get; set; }


        /// <summary>
        /// This is a form file (.gdf extension)
        /// </summary>
        public bool IsForm()
        {
            // A null name gives false; "intake.GDF" matches because the comparison ignores case.
            return ClientFileName != null && Path.GetExtension(ClientFileName).Equals(".gdf", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// This is an uploaded attachment (TypeId == 5, SubTypeId == 13)
        /// </summary>
        public bool IsUploadedAttachment()
        {
            // Both codes must match; an event with TypeId 5 and any other SubTypeId returns false.
            return TypeId == 5 && SubTypeId == 13;
        }
    }
}
