using System.Collections.Generic;

namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>A sign-in on the cloud service: its token and the user, as the service describes them.</summary>
    public class WebSessionModel
    {
        public string Token { get; set; }


        public string Login { get; set; }

        public int CompanyId { get; set; }

        public bool IsMasterCompany { get; set; }

        public bool IsSubAccountFeature { get; set; }

        public List<string> Roles { get; set; }
    }
}
