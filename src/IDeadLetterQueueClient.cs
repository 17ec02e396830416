/*
 * Declares the dead-letter endpoints as a Refit interface, where each method becomes one HTTP
 * request under /dead-letter. Single-job calls put jobId into the path, while bulk retry and purge
 * send a request model and get a result model back.
 */
using Dravonix.Sdk.Queues.Models;
using Refit;

namespace Dravonix.Sdk.Queues;

public interface IDeadLetterQueueClient
{
    /// <summary>
    /// pageNumber and pageSize are not in the route template, so Refit sends them as query string
    /// values. Called with no arguments, this asks for page 1 with 20 items.
    /// </summary>
    [Get("/dead-letter")]
    Task<DeadLetterJobPage> ListAsync(
        int pageNumber = 1,
        int pageSize = 20,
        CancellationToken cancellationToken = default);

    [Get("/dead-letter/{jobId}")]
    Task<DeadLetterJobDetails> GetAsync(
        string jobId,
        CancellationToken cancellationToken = default);

    [Post("/dead-letter/{jobId}/retry")]
    Task RetryAsync(
        string jobId,
        CancellationToken cancellationToken = default);

    [Post("/dead-letter/retry")]
    Task<BulkRetryResult> BulkRetryAsync(
        BulkRetryRequest request,
        CancellationToken cancellationToken = default);

    [Delete("/dead-letter/{jobId}")]
    Task DeleteAsync(
        string jobId,
        CancellationToken cancellationToken = default);

    [Post("/dead-letter/purge")]
    Task<DeadLetterQueuePurgeResult> PurgeAsync(
        DeadLetterQueuePurgeRequest request,
        CancellationToken cancellationToken = default);

    [Get("/dead-letter/stats")]
    Task<DeadLetterQueueStats> GetStatsAsync(
        CancellationToken cancellationToken = default);
}
