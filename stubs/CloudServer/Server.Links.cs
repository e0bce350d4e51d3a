// Stand-in for the cloud service's project links (with their web pages), project history and project file browser.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;

namespace CloudServer
{
    public partial class Server
    {
        public List<LinkRecord> Links { get; } = new List<LinkRecord>();

        /// <summary>The link mails the service was asked to send.</summary>
        public List<LinkMailRecord> LinkMails { get; } = new List<LinkMailRecord>();

        public List<HistoryRecord> History { get; } = new List<HistoryRecord>();

        /// <summary>The download addresses handed out.</summary>
        public List<FileTicketRecord> FileTickets { get; } = new List<FileTicketRecord>();

        /// <summary>How long a file's download address works.</summary>
        public TimeSpan FileUrlLifetime { get; } = TimeSpan.FromMinutes(15);

        /// <summary>Adds an event to a project's history (type: a WebProjectLogType name); user null for a visitor of a link.</summary>
        public void AddHistory(ProjectRecord project, UserRecord user, string type, string text, string data = null) =>
            History.Add(new HistoryRecord { WebProjectId = project.Id, Date = DateTime.UtcNow, Type = type, Text = text, Data = data, UserName = user == null ? "Guest" : user.FirstName + " " + user.LastName });

        private void MapLinks()
        {
            Map("GET", "api/projects/{id}/links", req => Links.Where(l => l.WebProjectId == FindProject(req).Id).ToList());
            Map("POST", "api/projects/{id}/links", req =>
            {
                var project = FindProject(req);
                var link = new LinkRecord { Id = Guid.NewGuid(), ProjectId = project.ProjectId, WebProjectId = project.Id, CompanyId = project.CompanyId };
                Links.Add(link);
                AddHistory(project, RequireUser(req), "Created", "Link created", LinkAddress(link));
                return link;
            });
            Map("GET", "api/links/unique", req => IsLinkUnique(RequireUser(req).CompanyId, req["url"], req["id"]));
            Map("PUT", "api/links/{link}", req =>
            {
                var link = FindLink(req);
                var sent = req.Json<LinkRecord>();
                if (!IsLinkUnique(link.CompanyId, sent.ProjectUrl, link.Id.ToString())) throw new HttpError(409, "Project with such a url already exists in the system.");
                link.EndDate = sent.EndDate;
                link.IsAllowedToDownload = sent.IsAllowedToDownload;
                link.ProjectUrl = string.IsNullOrEmpty(sent.ProjectUrl) ? null : sent.ProjectUrl;
                return link;
            });
            Map("DELETE", "api/links/{link}", req => Links.Remove(FindLink(req)));
            Map("POST", "api/links/{link}/send", req =>
            {
                var link = FindLink(req);
                var email = (string)req.JsonObject["email"];
                if (email == null || !email.Contains("@")) throw new HttpError(400, "The e-mail address is not valid.");
                LinkMails.Add(new LinkMailRecord { To = email, LinkId = link.Id, Body = LinkAddress(link) });
                AddHistory(Projects.First(p => p.Id == link.WebProjectId), RequireUser(req), "Shared", "Link sent", email);
                return true;
            });
            Map("GET", "api/projects/{id}/history", req => History.Where(h => h.WebProjectId == FindProject(req).Id).OrderByDescending(h => h.Date).ToList());

            // A link's web page: the project's name and, when the link allows it, its files.
            Map("GET", "Project/{projectId}/{link}", req => LinkPage(Links.FirstOrDefault(l => l.ProjectId.ToString() == req["projectId"] && l.Id.ToString() == req["link"])));
            Map("GET", "Project/{url}", req => LinkPage(Links.FirstOrDefault(l => string.Equals(l.ProjectUrl, req["url"], StringComparison.OrdinalIgnoreCase))));

            // The file browser: one folder of a stored project, paths written "|a|b".
            Map("GET", "api/projects/{id}/browse", req =>
            {
                var project = FindProject(req);
                var path = req["path"] ?? "";
                var dir = new DirectoryInfo(Path.Combine(project.Folder ?? "", path.Replace('|', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar)));
                if (project.Folder == null || !dir.Exists) throw new HttpError(404, "The folder does not exist.");
                var items = new List<object>();
                if (path != "") items.Add(new { RelativePath = path.Substring(0, path.LastIndexOf('|')), Name = "..", ItemType = "Parent folder", ModificationDate = dir.Parent.LastWriteTime });
                items.AddRange(dir.GetDirectories().OrderBy(d => d.Name).Select(d => new { RelativePath = path + "|" + d.Name, d.Name, ItemType = "Folder", ModificationDate = d.LastWriteTime }));
                items.AddRange(dir.GetFiles().OrderBy(f => f.Name).Select(f => new { RelativePath = path + "|" + f.Name, f.Name, ItemType = "File", ModificationDate = f.LastWriteTime, Size = f.Length, FileKey = (path + "|" + f.Name).Substring(1).Replace('|', '/') }));
                return items;
            });
            Map("GET", "api/projects/{id}/file-url", req => FileUrl(FindProject(req), req["key"]));
            Map("GET", "files/{ticket}/{name}", req =>
            {
                var ticket = FileTickets.FirstOrDefault(t => t.Ticket == req["ticket"]);
                if (ticket == null || ticket.Expires < DateTime.UtcNow) throw new HttpError(410, "The download address has expired.");
                return Reply.Bytes(File.ReadAllBytes(ticket.File));
            });
        }

        /// <summary>A time-limited address that serves one stored file (key: its path with '/') without a sign-in.</summary>
        public string FileUrl(ProjectRecord project, string key)
        {
            var file = Path.Combine(project.Folder ?? "", key ?? "");
            if (project.Folder == null || !File.Exists(file)) throw new HttpError(404, "The file does not exist.");
            var ticket = new FileTicketRecord { Ticket = Guid.NewGuid().ToString("N"), File = file, Expires = DateTime.UtcNow + FileUrlLifetime };
            ticket.Address = $"{Url}files/{ticket.Ticket}/{Uri.EscapeDataString(Path.GetFileName(file))}";
            FileTickets.Add(ticket);
            return ticket.Address;
        }

        /// <summary>The web address of a link, as the desktop's link grid builds it.</summary>
        public string LinkAddress(LinkRecord link) => Url + "Project/" + (link.ProjectUrl ?? link.ProjectId + "/" + link.Id);

        private bool IsLinkUnique(int companyId, string url, string id) =>
            string.IsNullOrEmpty(url) || !Links.Any(l => l.CompanyId == companyId && l.Id.ToString() != id && string.Equals(l.ProjectUrl, url, StringComparison.OrdinalIgnoreCase));

        private LinkRecord FindLink(Request req)
        {
            var user = RequireUser(req);
            return Links.FirstOrDefault(l => l.Id.ToString() == req["link"] && l.CompanyId == user.CompanyId) ?? throw new HttpError(404, "The link does not exist.");
        }

        private Reply LinkPage(LinkRecord link)
        {
            var project = link == null ? null : Projects.FirstOrDefault(p => p.Id == link.WebProjectId);
            if (project == null) return Reply.Html("<html><body>This link does not exist.</body></html>");
            if (link.EndDate != null && link.EndDate.Value.Date < DateTime.Today) return Reply.Html("<html><body>This link has expired.</body></html>");
            AddHistory(project, null, "Viewed", "Link opened", LinkAddress(link));
            var files = link.IsAllowedToDownload ? ProjectFiles(project).Select(f => $"<li><a href=\"{FileUrl(project, f.Path)}\">{WebUtility.HtmlEncode(f.Path)}</a></li>") : new string[0];
            return Reply.Html($"<html><body><h1>{WebUtility.HtmlEncode(project.Name)}</h1><ul>{string.Concat(files)}</ul></body></html>");
        }
    }

    public class LinkRecord
    {
        public Guid Id;
        /// <summary>The project's own id on the desktop.</summary>
        public Guid ProjectId;
        public DateTime? EndDate;
        public bool IsAllowedToDownload;
        public string ProjectUrl;
        [JsonIgnore] public int WebProjectId;
        [JsonIgnore] public int CompanyId;
    }

    public class FileTicketRecord
    {
        public string Ticket;
        public string File;
        public DateTime Expires;
        public string Address;
    }

    public class LinkMailRecord
    {
        public string To;
        public string Body;
        public Guid LinkId;
    }

    public class HistoryRecord
    {
        [JsonIgnore] public int WebProjectId;
        [JsonIgnore] public DateTime Date;
        public string DateTxt => Date.ToLocalTime().ToString("g");
        public string UserName;
        public string Text;
        /// <summary>A WebProjectLogType name: Created, Shared, Viewed, Downloaded and so on.</summary>
        public string Type;
        public string Data;
    }
}
