/*
 * Describes the company's current licence: its name, whether it is a subscription, storage used
 * against the total in bytes, and an expiry text with a warning flag.
 */
namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>The company's current licence and its storage use.</summary>
    public class WebCompanyLicenseModel
    {
        public long LicenseItemId { get; set; }

        public bool IsSubscription { get; set; }

        public string LicenseName { get; set; }

        public string LicenseDescription { get; set; }

        public long SpaceUsedInBytes { get; set; }

        public long SpaceTotalInBytes { get; set; }

        public string ExpireDateText { get; set; }

        public bool IsWarningAboutExpiration { get; set; }
    }
}
