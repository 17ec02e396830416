/*
 * Request and response records for dead-letter jobs: single job details, pages, bulk retry, purge
 * and a total count.
 */
namespace Dravonix.Sdk.Queues.Models;

public record DeadLetterJobDetails(string Id, string QueueName, string Error);

public record DeadLetterJobPage(DeadLetterJobDetails[] Jobs);

public record BulkRetryRequest(string[] JobIds);

public record BulkRetryResult(int RetriedCount);

public record DeadLetterQueuePurgeRequest(string? QueueName = null);

public record DeadLetterQueuePurgeResult(int PurgedCount);

public record DeadLetterQueueStats(int TotalCount);
