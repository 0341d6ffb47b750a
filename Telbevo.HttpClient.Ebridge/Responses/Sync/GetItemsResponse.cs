using System.Collections.Generic;

namespace Telbevo.HttpClient.Ebridge.Responses.Sync
{
    /// <summary>
    /// Item-list shape shared by the sync and file info responses; TotalCount serves paging.
    /// </summary>
    public class GetItemsResponse<T>
    {
        public List<T> Items { get; set; } = new List<T>();
        public int TotalCount { get; set; }
    }
}
