using Dravonix.Sdk.Queues.Models;

namespace Dravonix.Sdk.Queues;

public interface IQueuesClient
{
    Task<QueueList> ListAsync(
        string? applicationId = null,
        CancellationToken cancellationToken = default);

    Task<QueueStats> GetStatsAsync(
        string queueName,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Defaults ask for the first page of 20 jobs. Status and priority are taken as strings, not as
    /// QueueJobState or QueueJobPriority values, so the enums do not check them.
    /// </summary>
    Task<QueueJobPage> ListJobsAsync(
        string queueName,
        int pageNumber = 1,
        int pageSize = 20,
        string? status = null,
        string? priority = null,
        CancellationToken cancellationToken = default);

    Task<QueueOperationResult> PauseAsync(
        string queueName,
        CancellationToken cancellationToken = default);

    Task<QueueOperationResult> ResumeAsync(
        string queueName,
        CancellationToken cancellationToken = default);

    Task<QueuePurgeResult> PurgeAsync(
        string queueName,
        QueuePurgeRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the queue name and a separate ReprioritizeRequest; the result is a ReprioritizeResult.
    /// </summary>
    Task<ReprioritizeResult> ReprioritizeAsync(
        string queueName,
        ReprioritizeRequest request,
        CancellationToken cancellationToken = default);
}
