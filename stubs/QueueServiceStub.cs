// Stands in for the queue service, in memory.
using System.Net;
using Dravonix.Sdk.Queues.Models;
using Refit;

namespace Dravonix.Sdk.Queues.Stubs;

public class QueueServiceStub : HttpMessageHandler
{
    public Dictionary<string, string> QueueApplications = [];
    public List<QueueJob> Jobs = [];
    public List<DeadLetterJobDetails> DeadLetters = [];
    readonly HashSet<string> pausedQueues = [];
    readonly SystemTextJsonContentSerializer serializer = new();

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var path = request.RequestUri!.AbsolutePath.Trim('/').Split('/');
        var query = System.Web.HttpUtility.ParseQueryString(request.RequestUri.Query);
        var name = path.Length > 1 ? path[1] : "";
        var jobs = Jobs.FindAll(job => job.QueueName == name);
        bool Is(string key, object value) => (query[key] ?? $"{value}") == $"{value}";
        T[] Page<T>(IEnumerable<T> items) => items.Chunk(int.Parse(query["pageSize"]!)).ElementAtOrDefault(int.Parse(query["pageNumber"]!) - 1) ?? [];
        QueuePauseStateKind PauseState() => pausedQueues.Contains(name) ? QueuePauseStateKind.Paused : default;
        QueueOperationResult Operation(bool changed) => new(PauseState(), changed ? QueueMutationConfirmationBranch.AppliedVerified : default, default);
        bool Remove(string id) => DeadLetters.RemoveAll(job => job.Id == id) > 0;
        async Task<object> Read<T>(Func<T, object> answer) => answer((await serializer.FromHttpContentAsync<T>(request.Content!))!);
        object? result = (request.Method.Method, path.Length, path[^1]) switch
        {
            ("GET", 1, "queues") => new QueueList([.. QueueApplications.Keys.Where(queue => Is("applicationId", QueueApplications[queue]))]),
            ("GET", 3, "stats") => new QueueStats(PauseState(), jobs.CountBy(job => job.State).ToDictionary()),
            ("GET", 3, "jobs") => new QueueJobPage(Page(jobs.Where(job => Is("status", job.State) && Is("priority", job.Priority)))),
            ("POST", 3, "pause") => Operation(pausedQueues.Add(name)),
            ("POST", 3, "resume") => Operation(pausedQueues.Remove(name)),
            ("POST", 3, "purge") => await Read<QueuePurgeRequest>(purge => new QueuePurgeResult(Jobs.RemoveAll(job => job.QueueName == name && (purge.State ?? job.State) == job.State))),
            ("POST", 3, "reprioritize") => await Read<ReprioritizeRequest>(update => new ReprioritizeResult(jobs.FindAll(job => update.JobIds.Contains(job.Id)).Select(job => Jobs[Jobs.IndexOf(job)] = job with { Priority = update.Priority }).Count())),
            ("GET", 1, "dead-letter") => new DeadLetterJobPage(Page(DeadLetters)),
            ("GET", 2, "stats") => new DeadLetterQueueStats(DeadLetters.Count),
            ("GET", 2, _) => DeadLetters.Find(job => job.Id == name),
            ("POST", 3, "retry") or ("DELETE", 2, _) => Remove(name) ? true : null,
            ("POST", 2, "retry") => await Read<BulkRetryRequest>(retry => new BulkRetryResult(retry.JobIds.Count(Remove))),
            ("POST", 2, "purge") => await Read<DeadLetterQueuePurgeRequest>(purge => new DeadLetterQueuePurgeResult(DeadLetters.RemoveAll(job => (purge.QueueName ?? job.QueueName) == job.QueueName))),
            _ => null
        };
        return new HttpResponseMessage(result is null ? HttpStatusCode.NotFound : HttpStatusCode.OK)
        {
            RequestMessage = request,
            Content = result is null or bool ? null : serializer.ToHttpContent(result)
        };
    }
}
