namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.Enum
{
    /// <summary>
    /// Defines the possible results returned by an action related to work order forms.
    /// </summary>
    /// <remarks>Use this enumeration to determine the outcome of a work order form action, such as whether the
    /// operation was cancelled, keeps existing work orders, or moves sites. The values are typically returned by methods
    /// that process or update work order forms and should be checked to ensure the intended result was achieved.</remarks>
    public enum ActionWorkOrderFormResult
    {
        /// <summary>
        /// The operation was cancelled by the user.
        /// </summary>
        Cancel,
        
        /// <summary>
        /// The operation moves the site.
        /// </summary>
        Move,
        
        /// <summary>
        /// The operation keeps existing work orders and the sites stays the same.
        /// </summary>
        Keep
    }
}
