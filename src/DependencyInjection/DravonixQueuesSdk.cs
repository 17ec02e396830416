/*
 * Exposes Refit-generated queue and dead-letter clients that share one HttpClient, so both use its
 * base address and handler.
 */
using Refit;

namespace Dravonix.Sdk.Queues.DependencyInjection;

public sealed class DravonixQueuesSdk(HttpClient httpClient) : IDravonixQueuesSdk
{
    public IQueuesClient Queues { get; } = RestService.For<IQueuesClient>(httpClient);

    public IDeadLetterQueueClient DeadLetterQueue { get; } = RestService.For<IDeadLetterQueueClient>(httpClient);
}
