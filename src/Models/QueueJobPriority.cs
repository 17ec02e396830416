/*
 * Job priority levels, numbered from 0, so an unset value reads as Low.
 */
namespace Dravonix.Sdk.Queues.Models;

public enum QueueJobPriority
{
    Low,
    Normal,
    High,
    Critical
}
