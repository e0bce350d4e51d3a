/*
 * Describes one licence on offer, with its price already as display text, its storage in bytes and
 * a disabled flag.
 */
namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>A licence the company may buy.</summary>
    public class WebLicenseModel
    {
        public long LicenseItemId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string PricePerTimeTxt { get; set; }

        public long SpaceTotalInBytes { get; set; }

        public bool IsDisabled { get; set; }
    }
}
