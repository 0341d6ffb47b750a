using System.Collections.Generic;

namespace Telbevo.HttpClient.Ebridge.Dtos.Sync
{
    /// <summary>
    /// What a synced item shares; a client hands its ChangedItemIds back in
    /// ClearPendingChangesRequest.ProcessedItemIds once it has processed the item.
    /// </summary>
    public interface ISyncable
    {
        long Id { get; set; }
        List<long> ChangedItemIds { get; set; }
    }
}
