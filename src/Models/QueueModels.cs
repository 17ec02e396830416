/*
 * Request and response records for queue listing, per-state job counts, job pages, pause and
 * resume results, purging and reprioritizing.
 */
namespace Dravonix.Sdk.Queues.Models;

public record QueueList(string[] Queues);

public record QueueStats(QueuePauseStateKind PauseState, Dictionary<QueueJobState, int> JobCounts);

public record QueueJob(string Id, string QueueName, QueueJobState State, QueueJobPriority Priority);

public record QueueJobPage(QueueJob[] Jobs);

/// <summary>
/// Pause and resume return this record, which carries the queue's pause state and whether the
/// change was confirmed.
/// </summary>
public record QueueOperationResult(QueuePauseStateKind PauseState, QueueMutationConfirmationBranch Confirmation, QueueVerificationFailureClass VerificationFailure);

public record QueuePurgeRequest(QueueJobState? State = null);

public record QueuePurgeResult(int PurgedCount);

public record ReprioritizeRequest(string[] JobIds, QueueJobPriority Priority);

public record ReprioritizeResult(int UpdatedCount);
