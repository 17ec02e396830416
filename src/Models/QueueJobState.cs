/*
 * Job states numbered from 0, so an unset value reads as Pending.
 */
namespace Dravonix.Sdk.Queues.Models;

public enum QueueJobState
{
    Pending,
    Scheduled,
    Running,
    Processing,
    Paused,
    Succeeded,
    Failed,
    Cancelled,
    AwaitingRetry,
    DeadLettered
}
