using Dravonix.Sdk.Queues.Models;

namespace Dravonix.Sdk.Queues;

public interface IDeadLetterQueueClient
{
    /// <summary>
    /// The paging defaults match ListJobsAsync on queues: page 1, 20 jobs per page.
    /// </summary>
    Task<DeadLetterJobPage> ListAsync(
        int pageNumber = 1,
        int pageSize = 20,
        CancellationToken cancellationToken = default);

    Task<DeadLetterJobDetails> GetAsync(
        string jobId,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns no result body, unlike BulkRetryAsync, which reports a BulkRetryResult.
    /// </summary>
    Task RetryAsync(
        string jobId,
        CancellationToken cancellationToken = default);

    Task<BulkRetryResult> BulkRetryAsync(
        BulkRetryRequest request,
        CancellationToken cancellationToken = default);

    Task DeleteAsync(
        string jobId,
        CancellationToken cancellationToken = default);

    Task<DeadLetterQueuePurgeResult> PurgeAsync(
        DeadLetterQueuePurgeRequest request,
        CancellationToken cancellationToken = default);

    Task<DeadLetterQueueStats> GetStatsAsync(
        CancellationToken cancellationToken = default);
}
