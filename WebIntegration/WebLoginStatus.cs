namespace TORLATIX.ValvaRia.WebIntegration
{
    /// <summary>How a sign-in through the browser ended.</summary>
    public enum WebLoginStatus
    {
        LoggedIn,
        LoginTimedOut,
        /// <summary>The dialog was closed without a sign-in.</summary>
        Canceled,
    }
}
