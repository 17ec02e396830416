/*
 * Two security classes. An unset value reads as Privileged, because it is member 0.
 */
namespace Dravonix.Sdk.Queues.Models;

public enum QueueSecurityClass
{
    Privileged,
    Standard
}
