/*
 * StepStatus: the status a StepBarItem shows.
 */
namespace NorriRen.Desk.Core
{
    public enum StepStatus
    {
        Waiting
    }
}
