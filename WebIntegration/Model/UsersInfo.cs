using System.Collections.Generic;

namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>A page of the company's users.</summary>
    public class UsersInfo
    {
        public List<UserInfo> Users { get; set; } = new List<UserInfo>();
    }

    /// <summary>A user of the company; an invited user stays unregistered until the registration is completed.</summary>
    public class UserInfo
    {
        public int Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public bool IsRegistrationCompleted { get; set; }
    }

    /// <summary>The signed-in user's profile.</summary>
    public class UserProfileModel : UserInfo
    {
        public string CompanyName { get; set; }

        public List<string> Roles { get; set; } = new List<string>();
    }
}
