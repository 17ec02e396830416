/*
 * Declares the queue endpoints as a Refit interface, where each method becomes one HTTP request.
 * Every call except the listing targets one queue by putting queueName into the route. Reads
 * return lists, stats or job pages, and pause, resume, purge and reprioritize post to per-queue
 * action paths and return result models.
 */
using Dravonix.Sdk.Queues.Models;
using Refit;

namespace Dravonix.Sdk.Queues;

public interface IQueuesClient
{
    /// <summary>
    /// applicationId is not in the route template, so Refit sends it as a query value.
    /// </summary>
    [Get("/queues")]
    Task<QueueList> ListAsync(
        string? applicationId = null,
        CancellationToken cancellationToken = default);

    [Get("/queues/{queueName}/stats")]
    Task<QueueStats> GetStatsAsync(
        string queueName,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The paging values and the status and priority filters go out as query string values. status
    /// and priority are plain strings here, not the QueueJobState or QueueJobPriority enums.
    /// </summary>
    [Get("/queues/{queueName}/jobs")]
    Task<QueueJobPage> ListJobsAsync(
        string queueName,
        int pageNumber = 1,
        int pageSize = 20,
        string? status = null,
        string? priority = null,
        CancellationToken cancellationToken = default);

    [Post("/queues/{queueName}/pause")]
    Task<QueueOperationResult> PauseAsync(
        string queueName,
        CancellationToken cancellationToken = default);

    [Post("/queues/{queueName}/resume")]
    Task<QueueOperationResult> ResumeAsync(
        string queueName,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Purge and reprioritize each take a request model alongside the queue name in the path.
    /// </summary>
    [Post("/queues/{queueName}/purge")]
    Task<QueuePurgeResult> PurgeAsync(
        string queueName,
        QueuePurgeRequest request,
        CancellationToken cancellationToken = default);

    [Post("/queues/{queueName}/reprioritize")]
    Task<ReprioritizeResult> ReprioritizeAsync(
        string queueName,
        ReprioritizeRequest request,
        CancellationToken cancellationToken = default);
}
