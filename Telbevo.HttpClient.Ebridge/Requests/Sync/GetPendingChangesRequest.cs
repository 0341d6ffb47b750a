/*
 * Requests a device's pending changes; each flag, false by default, adds messages, cases or video
 * recordings.
 */
namespace Telbevo.HttpClient.Ebridge.Requests.Sync
{
    public class GetPendingChangesRequest
    {
        public int DeviceId { get; set; }
        public bool IncludeMessages { get; set; }
        public bool IncludeCases { get; set; }
        public bool IncludeVideoRecordings { get; set; }
    }
}
