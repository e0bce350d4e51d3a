// Stand-in for the cloud service's settings: users and invitations, project assignments, the company's
// profile and logo, the users' settings, the signed-in user's profile and backups of the host's configuration.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public partial class Server
    {
        /// <summary>Which user is assigned to which web project.</summary>
        public HashSet<(int UserId, int ProjectId)> ProjectAssignments { get; } = new HashSet<(int, int)>();

        public List<BackupRecord> Backups { get; } = new List<BackupRecord>();

        private static readonly string[] LogoExtensions = { ".gif", ".jpg", ".jpeg", ".png" };

        private void MapSettings()
        {
            Map("GET", "api/users", req =>
            {
                var admin = RequireAdmin(req);
                return new
                {
                    Users = Page(req, Users.Where(u => u.CompanyId == admin.CompanyId).OrderBy(u => u.LastName))
                        .Select(u => new { u.Id, u.FirstName, u.LastName, u.Email, IsRegistrationCompleted = u.Registered }),
                };
            });
            Map("GET", "api/users/me", req =>
            {
                var u = RequireUser(req);
                return new { u.Id, u.FirstName, u.LastName, u.Email, IsRegistrationCompleted = u.Registered, CompanyName = CompanyOf(u).Name, u.Roles };
            });
            Map("POST", "api/users/invite", req =>
            {
                var admin = RequireAdmin(req);
                var body = req.JsonObject;
                string email = (string)body["email"], role = (string)body["roleCode"];
                if (new[] { email, role, (string)body["firstName"], (string)body["lastName"] }.Any(string.IsNullOrWhiteSpace) || !email.Contains("@"))
                    throw new HttpError(400, "First name, last name, role and a valid e-mail are required.");
                if (role == "SYSTEM_ADMINISTRATOR" && !admin.Roles.Contains(role)) throw new HttpError(403, "Only a system administrator may invite one.");
                if (Users.Any(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase))) throw new HttpError(409, "A user with this e-mail already exists.");
                Users.Add(new UserRecord
                {
                    Id = Users.Max(u => u.Id) + 1, CompanyId = admin.CompanyId, Email = email, FirstName = (string)body["firstName"],
                    LastName = (string)body["lastName"], Roles = { role }, Registered = false,
                    AutoUnassignAfterDays = (int)body["autoUnassignAfterDays"],
                });
                return null;
            });
            Map("DELETE", "api/users/{id}", req =>
            {
                var user = CompanyUser(RequireAdmin(req), req["id"]);
                Users.Remove(user);
                ProjectAssignments.RemoveWhere(a => a.UserId == user.Id);
                foreach (var token in Tokens.Where(t => t.Value == user.Id).Select(t => t.Key).ToList()) Tokens.Remove(token);
                return null;
            });
            Map("GET", "api/users/{id}/projects", req =>
            {
                var user = CompanyUser(RequireAdmin(req), req["id"]);
                var name = req["projectName"];
                return new
                {
                    Projects = Page(req, Projects.Where(p => p.Complete && p.CompanyId == user.CompanyId && (string.IsNullOrEmpty(name) || p.Name.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0))
                        .OrderBy(p => p.Name))
                        .Select(p => new { ProjectId = p.Id, UserId = user.Id, ProjectName = p.Name, IsAssigned = ProjectAssignments.Contains((user.Id, p.Id)) }),
                };
            });
            Map("POST", "api/users/{id}/projects/{projectId}", req => ProjectAssignments.Add(Assignment(req)));
            Map("DELETE", "api/users/{id}/projects/{projectId}", req => ProjectAssignments.Remove(Assignment(req)));
            Map("GET", "api/company/settings", req => CompanyProfile(CompanyOf(RequireAdmin(req))));
            Map("PUT", "api/company/settings", req =>
            {
                var company = CompanyOf(RequireAdmin(req));
                var body = req.JsonObject;
                if (string.IsNullOrWhiteSpace((string)body["Name"]) || !((string)body["Email"] ?? "").Contains("@"))
                    throw new HttpError(400, "The company's name and a valid e-mail are required.");
                Populate(company, body, CompanyProfile(company));
                return CompanyProfile(company);
            });
            Map("POST", "api/storage/company-logo", req =>
            {
                var company = CompanyOf(RequireAdmin(req));
                var extension = Path.GetExtension(req["fileName"] ?? "").ToLowerInvariant();
                if (!LogoExtensions.Contains(extension)) throw new HttpError(400, "The logo must be a gif, jpg or png image.");
                if (company.LogoFile != null) File.Delete(company.LogoFile);
                company.LogoFile = Path.Combine(Directory.CreateDirectory(Path.Combine(DataDir, "logos")).FullName, company.Id + extension);
                File.WriteAllBytes(company.LogoFile, req.Body);
                return null;
            });
            Map("GET", "api/storage/company-logo/url", req => LogoUrl(CompanyOf(RequireUser(req))));
            // The logo is public: a picture box loads it without a token.
            Map("GET", "company-logos/{id}", req =>
            {
                var company = Companies.FirstOrDefault(c => c.Id.ToString() == req["id"] && c.LogoFile != null) ?? throw new HttpError(404, "There is no logo.");
                return Reply.Bytes(File.ReadAllBytes(company.LogoFile), "image/" + Path.GetExtension(company.LogoFile).TrimStart('.'));
            });
            Map("GET", "api/user/settings", req => UserSettings(RequireUser(req)));
            Map("PUT", "api/user/settings", req =>
            {
                var user = RequireUser(req);
                var body = req.JsonObject;
                var period = (int?)body["DirectLinksPeriod"];
                if (period < 0 || period > 10000) throw new HttpError(400, "The days for direct links must be between 0 and 10000.");
                Populate(user, body, UserSettings(user));
                user.UploadExchangeMedia &= user.UploadExchangeFolder;
                return UserSettings(user);
            });
            Map("GET", "api/backups", req =>
            {
                var user = RequireUser(req);
                return Backups.Where(b => b.UserId == user.Id).OrderByDescending(b => b.LastModified).ToList();
            });
            // The body holds the host's configuration files by name; it is kept as it came.
            Map("POST", "api/backups", req =>
            {
                var user = RequireUser(req);
                var now = DateTime.Now;
                var backup = new BackupRecord { Key = Guid.NewGuid().ToString("N"), UserId = user.Id, FileName = $"vx-backup-{now:dd.MM.yyyy HH-mm-ss}", LastModified = now, Size = req.Body.Length };
                backup.Path = Path.Combine("backups", user.Id.ToString(), backup.Key + ".json");
                File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(DataDir, "backups", user.Id.ToString())).FullName, backup.Key + ".json"), req.Body);
                Backups.Add(backup);
                return backup;
            });
            Map("GET", "api/backups/{key}", req =>
            {
                var user = RequireUser(req);
                var backup = Backups.FirstOrDefault(b => b.UserId == user.Id && b.Key == req["key"]) ?? throw new HttpError(404, "There is no such backup.");
                return Reply.Bytes(File.ReadAllBytes(Path.Combine(DataDir, backup.Path)), "application/json");
            });
        }

        /// <summary>The signed-in user, who must be a system or company administrator.</summary>
        public UserRecord RequireAdmin(Request req)
        {
            var user = RequireUser(req);
            if (!user.Roles.Any(r => r == "SYSTEM_ADMINISTRATOR" || r == "COMPANY_ADMINISTRATOR")) throw new HttpError(403, "Only an administrator may do this.");
            return user;
        }

        /// <summary>The page that the query's page (from 1) and pageSize ask for.</summary>
        private static IEnumerable<T> Page<T>(Request req, IEnumerable<T> items)
        {
            int page = int.Parse(req["page"] ?? "1"), size = int.Parse(req["pageSize"] ?? "100");
            return items.Skip((int)Math.Min(int.MaxValue, (page - 1L) * size)).Take(size);
        }

        private UserRecord CompanyUser(UserRecord admin, string id) =>
            Users.FirstOrDefault(u => u.CompanyId == admin.CompanyId && u.Id.ToString() == id) ?? throw new HttpError(404, "There is no such user.");

        private (int, int) Assignment(Request req)
        {
            var user = CompanyUser(RequireAdmin(req), req["id"]);
            var project = Projects.FirstOrDefault(p => p.CompanyId == user.CompanyId && p.Id.ToString() == req["projectId"]) ?? throw new HttpError(404, "There is no such project.");
            return (user.Id, project.Id);
        }

        private string LogoUrl(CompanyRecord company) => company.LogoFile == null ? null : $"{Url}company-logos/{company.Id}";

        private object CompanyProfile(CompanyRecord c) => new
        {
            c.Name, c.Street, c.ZipCode, c.Country, c.Location, c.Phone, c.Email, c.Website, c.Slogan,
            c.IsLinkCreatedAfterUploading, c.IsLinkDownloadableAfterUploading, LogoFilePath = LogoUrl(c),
        };

        private static object UserSettings(UserRecord u) => new
        {
            u.Currency, u.DateFormat, u.Language, u.IsRssFeed, u.IsNotifiedAboutLowSpace, u.UploadExchangeFolder, u.UploadExchangeMedia,
            u.DirectLinksPeriod, u.IsAdjustObservationGridToPageHeigth, u.HideSectionsWithoutObservations, u.HideNodesWithoutObservations,
            Currencies = new[] { "EUR", "USD", "GBP", "CHF", "PLN" },
            DateFormats = new[] { "dd.MM.yyyy", "MM/dd/yyyy", "yyyy-MM-dd" },
            Languages = new[] { "English", "German", "French", "Polish" },
        };

        /// <summary>Copies into the record the values of the body that the record's view shows.</summary>
        private static void Populate(object record, JObject body, object view)
        {
            var names = JObject.FromObject(view).Properties().Select(p => p.Name).ToList();
            foreach (var property in body.Properties().Where(p => !names.Contains(p.Name)).ToList()) property.Remove();
            JsonConvert.PopulateObject(body.ToString(), record);
        }
    }

    public partial class CompanyRecord
    {
        public string Street, ZipCode, Country, Location, Phone, Website, Slogan;
        public bool IsLinkCreatedAfterUploading, IsLinkDownloadableAfterUploading;
        [JsonIgnore] public string LogoFile;
    }

    public partial class UserRecord
    {
        public int AutoUnassignAfterDays;
        public string Currency = "EUR", DateFormat = "dd.MM.yyyy", Language = "English";
        public bool IsRssFeed, UploadExchangeFolder, UploadExchangeMedia;
        public int? DirectLinksPeriod = 30;
        public bool IsAdjustObservationGridToPageHeigth, HideSectionsWithoutObservations, HideNodesWithoutObservations;
    }

    public class BackupRecord
    {
        public string Key;
        [JsonIgnore] public int UserId;
        public string FileName;
        public string Path;
        public DateTime LastModified;
        public long Size;
    }
}
