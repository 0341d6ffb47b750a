/*
 * Reports, per message attachment, its message and file ids, client file name and an Exists flag.
 */
namespace Telbevo.HttpClient.Ebridge.Dtos.Messages
{
    public class AttachmentFileInfo
    {
        public long MessageId { get; set; }
        public long Id { get; set; }
        public string ClientFileName { get; set; }
        public bool Exists { get; set; }
    }
}
