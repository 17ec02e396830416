/*
 * Runs both SDK clients against the in-memory stub; xUnit builds fresh seed data for each test,
 * and calls within a test rely on state left by earlier calls.
 */
using Dravonix.Sdk.Queues.DependencyInjection;
using Dravonix.Sdk.Queues.Models;
using Dravonix.Sdk.Queues.Stubs;
using Xunit;

namespace Dravonix.Sdk.Queues.Tests;

public class SdkTests
{
    /// <summary>
    /// The stub routes on the path alone, so the base address only makes request URIs absolute.
    /// </summary>
    readonly DravonixQueuesSdk sdk = new(new(new QueueServiceStub
    {
        QueueApplications = { ["q1"] = "a1", ["q2"] = "a2" },
        Jobs = { new("j1", "q1", default, default), new("j2", "q1", QueueJobState.Failed, default) },
        DeadLetters = { new("d1", "q1", "lost"), new("d2", "q1", ""), new("d3", "q2", "") }
    }) { BaseAddress = new("http://q") });

    [Fact]
    public async Task Queues()
    {
        var queues = sdk.Queues;
        Assert.Equal(["q1"], (await queues.ListAsync("a1")).Queues);
        await queues.PauseAsync("q1");
        // A second pause finds q1 already paused, so no change is confirmed.
        Assert.Equal(QueueMutationConfirmationBranch.NotApplied, (await queues.PauseAsync("q1")).Confirmation);
        Assert.Equal(1, (await queues.ReprioritizeAsync("q1", new(["j1"], QueueJobPriority.High))).UpdatedCount);
        Assert.Equal("j1", (await queues.ListJobsAsync("q1", priority: "High")).Jobs.Single().Id);
        // j2 is the only Failed job in q1.
        Assert.Equal(1, (await queues.PurgeAsync("q1", new(QueueJobState.Failed))).PurgedCount);
        Assert.Equal([QueuePauseStateKind.Paused, QueuePauseStateKind.Running], [(await queues.GetStatsAsync("q1")).PauseState, (await queues.ResumeAsync("q1")).PauseState]);
    }

    [Fact]
    public async Task DeadLetters()
    {
        var client = sdk.DeadLetterQueue;
        Assert.Equal("lost", (await client.GetAsync("d1")).Error);
        await client.RetryAsync("d1");
        // With d1 retried away, d2 and d3 remain, so page two of one item holds only d3.
        Assert.Equal("d3", (await client.ListAsync(2, 1)).Jobs.Single().Id);
        // d1 is already gone, so only d2 counts.
        Assert.Equal(1, (await client.BulkRetryAsync(new(["d1", "d2"]))).RetriedCount);
        Assert.Equal(0, (await client.PurgeAsync(new("q1"))).PurgedCount);
        await client.DeleteAsync("d3");
        Assert.Equal(0, (await client.GetStatsAsync()).TotalCount);
        // d1 is gone, so the stub answers 404 and Refit throws.
        await Assert.ThrowsAsync<Refit.ApiException>(() => client.GetAsync("d1"));
    }
}
