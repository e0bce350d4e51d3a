namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model
{
    /// <summary>
    /// A work order's status. The web service keeps ToDo, InProgress, Submitted, Accepted, GeneratingReport and
    /// Archived; Calculated (being created), OnHold and Uploaded (its media waiting or sent) exist only here.
    /// </summary>
    public enum EnterpriseProjectStatus
    {
        ToDo,
        InProgress,
        Submitted,
        Accepted,
        GeneratingReport,
        Archived,
        Calculated,
        OnHold,
        Uploaded,
    }
}
