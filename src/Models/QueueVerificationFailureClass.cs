/*
 * Verification failure kinds. An unset value reads as None, because it is member 0.
 */
namespace Dravonix.Sdk.Queues.Models;

public enum QueueVerificationFailureClass
{
    None,
    ReadFailure,
    ReadContradiction
}
