/*
 * Groups pending changes into separate GetItemsResponse results for messages, cases and video
 * calls; each stays null unless set.
 */
using Telbevo.HttpClient.Ebridge.Dtos.Messages;
using Telbevo.HttpClient.Ebridge.Dtos.Workflow;
using Telbevo.HttpClient.Ebridge.Dtos.VideoCalls;

namespace Telbevo.HttpClient.Ebridge.Responses.Sync
{
    public class GetPendingChangesResponse
    {
        public GetItemsResponse<Message> Messages { get; set; }
        public GetItemsResponse<Case> Cases { get; set; }
        public GetItemsResponse<VideoCall> Videos { get; set; }
    }
}
