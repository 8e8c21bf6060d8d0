namespace NorriRen.Desk.Core
{
    public enum StepStatus
    {
        Waiting
    }
}
