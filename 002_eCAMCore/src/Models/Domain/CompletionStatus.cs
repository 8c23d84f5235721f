/*
 * Three progress states for an item: not started, completed or skipped.
 */
namespace eCAM.Core.Models.Domain
{
    public enum CompletionStatus
    {
        NotStarted,
        Completed,
        Skipped
    }
}
