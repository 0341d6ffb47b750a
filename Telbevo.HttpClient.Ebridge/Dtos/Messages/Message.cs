/*
 * Carries one message between devices: sender and recipient device, facility and organization ids
 * and names, subject, body, optional priority, and nullable timestamps for each delivery stage.
 * Because it implements ISyncable, it appears in pending-change results next to cases and video
 * calls.
 */
using System;
using System.Collections.Generic;
using Telbevo.HttpClient.Ebridge.Dtos.Sync;

namespace Telbevo.HttpClient.Ebridge.Dtos.Messages
{
    public class Message : ISyncable
    {
        public int TransactionId { get; set; }
        public int SenderDeviceId { get; set; }
        public string SenderDisplayName { get; set; }
        public int SenderFacilityId { get; set; }
        public string SenderFacilityName { get; set; }
        public int SenderOrganizationId { get; set; }
        public string SenderOrganizationName { get; set; }
        public int RecipientDeviceId { get; set; }
        public string RecipientDisplayName { get; set; }
        public int RecipientFacilityId { get; set; }
        public string RecipientFacilityName { get; set; }
        public int RecipientOrganizationId { get; set; }
        public string RecipientOrganizationName { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int? Priority { get; set; }
        public bool IsAcknowledgeRequested { get; set; }
        public DateTime? SentTime { get; set; }
        public DateTime? ReceivedTime { get; set; }
        public DateTime? OpenedTime { get; set; }
        public DateTime? AcknowledgedTime { get; set; }
        public DateTime? ModifiedTime { get; set; }
        /// <summary>
        /// Starts as an empty list, so a message with no files can be iterated without a null
        /// check.
        /// </summary>
        public List<Attachment> Attachments { get; set; } = new List<Attachment>();
        public long Id { get; set; }
        /// <summary>
        /// Initialised empty here, unlike VideoCall's ChangedItemIds, which starts null.
        /// </summary>
        public List<long> ChangedItemIds { get; set; } = new List<long>();
    }
}
