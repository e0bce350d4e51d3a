namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>The signed-in user's settings, with the choices the service offers for the lists.</summary>
    public class WebUserSettingModel
    {
        public string Currency { get; set; }

        public string DateFormat { get; set; }

        public string Language { get; set; }

        public bool IsRssFeed { get; set; }

        public bool IsNotifiedAboutLowSpace { get; set; }

        public bool UploadExchangeFolder { get; set; }

        public bool UploadExchangeMedia { get; set; }

        /// <summary>Default life time of direct links in days; null for none.</summary>
        public int? DirectLinksPeriod { get; set; }

        public bool IsAdjustObservationGridToPageHeigth { get; set; }

        public bool HideSectionsWithoutObservations { get; set; }

        public bool HideNodesWithoutObservations { get; set; }

        public string[] Currencies { get; set; }

        public string[] DateFormats { get; set; }

        public string[] Languages { get; set; }
    }
}
