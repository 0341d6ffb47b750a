/*
 * Returns case event attachment file info in the GetItemsResponse shape, adding no members.
 */
using Telbevo.HttpClient.Ebridge.Dtos.Workflow;
using Telbevo.HttpClient.Ebridge.Responses.Sync;

namespace Telbevo.HttpClient.Ebridge.Responses.Workflow
{
    public class GetCaseAttachmentsFileInfoResponse : GetItemsResponse<EventAttachmentFileInfo>
    {
    }
}
