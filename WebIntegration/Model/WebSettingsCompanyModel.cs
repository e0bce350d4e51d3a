/*
 * Holds the company's profile as the service stores it: address and contact fields, a slogan, the
 * logo's address, and two flags for the links that are made once a project is uploaded.
 */
namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>The company's profile; LogoFilePath is the address of the company's logo, or null.</summary>
    public class WebSettingsCompanyModel
    {
        public string Name { get; set; }

        public string Street { get; set; }

        public string ZipCode { get; set; }

        public string Country { get; set; }

        public string Location { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string Website { get; set; }

        public string Slogan { get; set; }

        public bool IsLinkCreatedAfterUploading { get; set; }

        public bool IsLinkDownloadableAfterUploading { get; set; }

        public string LogoFilePath { get; set; }
    }
}
