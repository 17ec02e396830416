/*
 * Three confirmation branches for a queue mutation. An unset value reads as NotApplied.
 */
namespace Dravonix.Sdk.Queues.Models;

public enum QueueMutationConfirmationBranch
{
    NotApplied,
    AppliedVerified,
    Unverifiable
}
