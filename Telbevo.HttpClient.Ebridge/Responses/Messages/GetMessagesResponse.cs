/*
 * Returns messages in the shared GetItemsResponse shape without adding members.
 */
using Telbevo.HttpClient.Ebridge.Dtos.Messages;
using Telbevo.HttpClient.Ebridge.Responses.Sync;

namespace Telbevo.HttpClient.Ebridge.Responses.Messages
{
    public class GetMessagesResponse : GetItemsResponse<Message>
    {
    }
}
