/*
 * Sends processed item ids for clearing pending changes; the list starts null.
 */
using System.Collections.Generic;

namespace Telbevo.HttpClient.Ebridge.Requests.Sync
{
    public class ClearPendingChangesRequest
    {
        public List<long> ProcessedItemIds { get; set; }
    }
}
