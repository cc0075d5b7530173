/*
 * Four progress states of a clone process, numbered 0 through 3.
 */
namespace TorroVo.Sdk.Enums.Portal
{
    public enum CloneProcessStatus
    {
        NotStarted = 0,
        InProgress = 1,
        Completed = 2,
        CompletedWithError = 3
    }
}
