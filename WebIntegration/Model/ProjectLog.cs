namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>The kinds of event in a web project's history.</summary>
    public enum WebProjectLogType
    {
        Created,
        Shared,
        Viewed,
        Displayed,
        Downloaded,
        DataDelivery,
    }

    /// <summary>One event in a web project's history.</summary>
    public class ProjectLog
    {
        /// <summary>When it happened, as the service writes it.</summary>
        public string DateTxt { get; set; }

        public string UserName { get; set; }

        public string Text { get; set; }

        public WebProjectLogType Type { get; set; }

        /// <summary>What the event concerns, such as the address a link was sent to.</summary>
        public string Data { get; set; }
    }
}
