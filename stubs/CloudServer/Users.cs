// Stand-in for the cloud service: companies, users and their sign-in tokens, seeded from seed.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace CloudServer
{
    public partial class Server
    {
        public List<CompanyRecord> Companies { get; private set; } = new List<CompanyRecord>();
        public List<UserRecord> Users { get; private set; } = new List<UserRecord>();

        /// <summary>Sign-in tokens and the id of the user each belongs to.</summary>
        public Dictionary<string, int> Tokens { get; } = new Dictionary<string, int>();

        private void MapSeed()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            var seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(file));
            Companies = seed.Companies;
            Users = seed.Users;
        }

        /// <summary>Makes a new token for the user.</summary>
        public string IssueToken(UserRecord user)
        {
            var token = Guid.NewGuid().ToString("N");
            Tokens[token] = user.Id;
            return token;
        }

        /// <summary>The user whose token the request bears; refuses the request without one.</summary>
        public UserRecord RequireUser(Request request)
        {
            if (request.Token == null || !Tokens.TryGetValue(request.Token, out var id))
            {
                throw new HttpError(401, "You are not signed in.");
            }
            return Users.First(u => u.Id == id);
        }

        public CompanyRecord CompanyOf(UserRecord user) => Companies.First(c => c.Id == user.CompanyId);

        private class Seed
        {
            public List<CompanyRecord> Companies = new List<CompanyRecord>();
            public List<UserRecord> Users = new List<UserRecord>();
        }
    }

    public partial class CompanyRecord
    {
        public int Id;
        public string Name;
        public string Email;
        public bool IsMasterCompany;
        public bool IsSubAccountFeature;
    }

    public partial class UserRecord
    {
        public int Id;
        public int CompanyId;
        public string Email;
        public string Password;
        public string FirstName;
        public string LastName;
        public List<string> Roles = new List<string>();
        /// <summary>False for an invited user who has not completed the registration.</summary>
        public bool Registered = true;
    }
}
