/*
 * Reports whether a case event's attached file exists, keyed by case, event and file ids, with its
 * client name.
 */
namespace Telbevo.HttpClient.Ebridge.Dtos.Workflow
{
    public class EventAttachmentFileInfo
    {
        public long CaseId { get; set; }
        public long EventId { get; set; }
        public long FileId { get; set; }
        public string ClientFileName { get; set; }
        public bool Exists { get; set; }
    }
}
