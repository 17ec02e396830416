/*
 * Exposes the queue client and the dead-letter client together as one entry point.
 */
namespace Dravonix.Sdk.Queues.DependencyInjection;

public interface IDravonixQueuesSdk
{
    IQueuesClient Queues { get; }

    IDeadLetterQueueClient DeadLetterQueue { get; }
}
