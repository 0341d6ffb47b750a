/*
 * Represents a workflow case: its event list, the template guid and revision it was built from,
 * status, organization, creator and creation time, plus the changed item ids that come with it as
 * a syncable item.
 */
using System;
using System.Collections.Generic;
using Telbevo.HttpClient.Ebridge.Dtos.Sync;

namespace Telbevo.HttpClient.Ebridge.Dtos.Workflow
{
    public class Case : ISyncable
    {
        /// <summary>
        /// Starts empty, so callers can enumerate events without a null check.
        /// </summary>
        public List<Event> Events { get; set; } = new List<Event>();
        public int SchemaVersion { get; set; }
        public string TemplateGuid { get; set; }
        public int TemplateRevision { get; set; }
        public string Type { get; set; }
        public int SequenceNumber { get; set; }
        public int OrganizationId { get; set; }
        public int StatusId { get; set; }
        public int CreatedByDeviceId { get; set; }
        public string CreatedByDisplayName { get; set; }
        /// <summary>
        /// Nullable, so it stays null unless a child device id is supplied.
        /// </summary>
        public int? CreatedByChildDeviceId { get; set; }
        public string CreatedByChildDisplayName { get; set; }
        public DateTime CreatedTime { get; set; }
        public long Id { get; set; }
        public List<long> ChangedItemIds { get; set; } = new List<long>();

    }
}
