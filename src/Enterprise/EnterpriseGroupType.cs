namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    /// <summary>
    /// Enumerates the different types of enterprise work order groups.
    /// </summary>
    public enum EnterpriseGroupType
    {
        /// <summary>
        /// Work orders that are currently in progress (downloaded but not started).
        /// </summary>
        InProgress = 1,

        /// <summary>
        /// Work orders that are pending (ready to start) or completed (can be copied).
        /// </summary>
        ToDo = 2,

        /// <summary>
        /// Work orders that have been submitted (cannot be copied).
        /// </summary>
        Submitted = 3
    }
}
