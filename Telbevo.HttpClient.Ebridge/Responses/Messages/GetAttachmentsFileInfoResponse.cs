/*
 * Returns message attachment file info in the generic GetItemsResponse shape, adding no members.
 */
using Telbevo.HttpClient.Ebridge.Dtos.Messages;
using Telbevo.HttpClient.Ebridge.Responses.Sync;

namespace Telbevo.HttpClient.Ebridge.Responses.Messages
{
    public class GetAttachmentsFileInfoResponse : GetItemsResponse<AttachmentFileInfo>
    {
    }
}
