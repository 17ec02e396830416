/*
 * Queue pause states. An unset value reads as Running, not Unknown, because Running is member 0.
 */
namespace Dravonix.Sdk.Queues.Models;

public enum QueuePauseStateKind
{
    Running,
    Paused,
    Unknown
}
