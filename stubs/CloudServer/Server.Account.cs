// Stand-in for the cloud service's accounts: sign-in page, token and password sign-in, sign-out, company
// registration, password reminders, web notifications and the licence (always: no licence).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace CloudServer
{
    public partial class Server
    {
        /// <summary>The user whom the plain sign-in page signs in; no such user makes it refuse.</summary>
        public int SignInUserId { get; set; } = 1;

        /// <summary>Company registrations and password reminders that were asked for.</summary>
        public List<Dictionary<string, object>> CompanyRequests { get; } = new List<Dictionary<string, object>>();
        public List<string> PasswordRequests { get; } = new List<string>();

        public List<NotificationRecord> Notifications { get; } = new List<NotificationRecord>();

        /// <summary>Adds a web notification for the user.</summary>
        public void Notify(int userId, string content) => Notifications.Add(new NotificationRecord { UserId = userId, Content = content });

        private void MapAccount()
        {
            // The sign-in page's route and redirect address sit in the address fragment, which the
            // browser stand-in sends in the X-Fragment header.
            Map("GET", "login", req =>
            {
                var fragment = req.Raw.Headers["X-Fragment"] ?? "";
                var query = HttpUtility.ParseQueryString(fragment.Contains("?") ? fragment.Substring(fragment.IndexOf('?') + 1) : "");
                var redirect = query["redirecturl"];
                if (redirect == null) return Reply.Html("<html><body>You are signed out.</body></html>");
                var user = Users.FirstOrDefault(u => u.Id == SignInUserId);
                return Reply.Redirect(redirect + (user == null ? "?error=access_denied" : $"?token={IssueToken(user)}&applicationUserId={user.Id}"));
            });
            Map("POST", "api/account/token", req =>
            {
                var token = (string)req.JsonObject["token"];
                if (token == null || !Tokens.TryGetValue(token, out var id)) throw new HttpError(401, "The sign-in has expired.");
                return Session(token, Users.First(u => u.Id == id));
            });
            Map("POST", "api/account/login", req =>
            {
                var body = req.JsonObject;
                var user = Users.FirstOrDefault(u => string.Equals(u.Email, (string)body["userName"], StringComparison.OrdinalIgnoreCase));
                if (user == null || user.Password != (string)body["password"]) throw new HttpError(401, "Wrong login or password.");
                return Session(IssueToken(user), user);
            });
            // Signing out of a session that has already ended is no error.
            Map("POST", "api/account/logout", req =>
            {
                if (req.Token != null) Tokens.Remove(req.Token);
                return null;
            });
            Map("POST", "api/account/register-company", req =>
            {
                var body = req.JsonObject;
                if (!(bool)body["termsAccepted"]) throw new HttpError(400, "The terms and conditions must be accepted.");
                CompanyRequests.Add(body.ToObject<Dictionary<string, object>>());
                return null;
            });
            Map("POST", "api/account/forgot-password", req =>
            {
                var name = (string)req.JsonObject["userName"];
                if (!Users.Any(u => string.Equals(u.Email, name, StringComparison.OrdinalIgnoreCase))) throw new HttpError(404, "There is no user with this login.");
                PasswordRequests.Add(name);
                return null;
            });
            Map("GET", "api/notifications", req =>
            {
                var user = RequireUser(req);
                var unread = Notifications.Where(n => n.UserId == user.Id && !n.Shown).ToList();
                unread.ForEach(n => n.Shown = true);
                return unread.Select(n => new { n.Content });
            });
            Map("GET", "api/notifications/low-space", req => RequireUser(req).IsNotifiedAboutLowSpace);
            Map("POST", "api/notifications/low-space-displayed", req =>
            {
                RequireUser(req);
                return null;
            });
            // No licence is ever granted.
            Map("GET", "api/license/status", req =>
            {
                RequireUser(req);
                return "NoLicense";
            });
            Map("GET", "api/license/company", req =>
            {
                var user = RequireUser(req);
                return new { LicenseItemId = 0, IsSubscription = false, LicenseName = "(no licence)", LicenseDescription = "There is no licence.", SpaceUsedInBytes = CompanySpaceUsed(user.CompanyId), SpaceTotalInBytes = 0, ExpireDateText = "" };
            });
            Map("GET", "api/license/offers", req =>
            {
                RequireUser(req);
                return new[] { ("Basic", 50L), ("Professional", 250L), ("Enterprise", 1000L) }.Select((o, i) => new
                {
                    LicenseItemId = i + 1,
                    Name = o.Item1,
                    Description = $"{o.Item1} licence with {o.Item2} GB of storage.",
                    PricePerTimeTxt = "on request",
                    SpaceTotalInBytes = o.Item2 << 30,
                    IsDisabled = false,
                });
            });
        }

        private object Session(string token, UserRecord user)
        {
            var company = CompanyOf(user);
            if (!Notifications.Any(n => n.UserId == user.Id))
            {
                Notify(user.Id, $"Welcome, {user.FirstName}. Your projects can be shared from the cloud service.");
            }
            return new { Token = token, Login = user.Email, user.CompanyId, company.IsMasterCompany, company.IsSubAccountFeature, user.Roles };
        }
    }

    public partial class UserRecord
    {
        /// <summary>The user's setting: warn when the company's storage runs low.</summary>
        public bool IsNotifiedAboutLowSpace = true;
    }

    public class NotificationRecord
    {
        public int UserId;
        public string Content;
        public bool Shown;
    }
}
