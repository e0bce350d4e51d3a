// Stand-in for the cloud service's project storage: uploads of a project's files, the company's project list, downloads, deletion.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace CloudServer
{
    public partial class Server
    {
        /// <summary>Every stored project; a record becomes Complete when its first upload ends.</summary>
        public List<ProjectRecord> Projects { get; } = new List<ProjectRecord>();

        private void MapProjects()
        {
            Map("GET", "api/projects", req =>
            {
                var user = RequireUser(req);
                return Projects.Where(p => p.Complete && (p.CompanyId == user.CompanyId || user.Roles.Contains("SYSTEM_ADMINISTRATOR"))).ToList();
            });
            Map("GET", "api/projects/{id}", req => FindProject(req));

            // Starts an upload: the files go to a staging folder until the upload completes, so an
            // earlier version stays readable meanwhile.
            Map("POST", "api/projects/upload", req =>
            {
                var user = RequireUser(req);
                var sent = req.Json<ProjectRecord>();
                var project = Projects.FirstOrDefault(p => p.ProjectId == sent.ProjectId && p.CompanyId == user.CompanyId);
                if (project == null)
                {
                    project = new ProjectRecord { Id = Projects.Select(p => p.Id).DefaultIfEmpty().Max() + 1, ProjectId = sent.ProjectId, CompanyId = user.CompanyId };
                    project.Folder = Path.Combine(DataDir, "projects", project.Id.ToString());
                    Projects.Add(project);
                }
                project.CompanyName = CompanyOf(user).Name;
                project.Name = sent.Name;
                project.DatabaseType = sent.DatabaseType;
                project.CreatedDate = sent.CreatedDate;
                project.UploadingLastModifiedDate = sent.LastModifiedDate;
                if (Directory.Exists(project.Staging)) Directory.Delete(project.Staging, true);
                Directory.CreateDirectory(project.Staging);
                return project;
            });
            Map("POST", "api/projects/{id}/files", req =>
            {
                var file = Path.Combine(FindProject(req).Staging, req["path"]);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, req.Body);
                // The file keeps its time from the desktop, which the listing reports for downloads.
                File.SetLastWriteTime(file, DateTime.Parse(req["modified"], null, DateTimeStyles.RoundtripKind));
                return true;
            });
            Map("POST", "api/projects/{id}/complete", req =>
            {
                var project = FindProject(req);
                if (Directory.Exists(project.Folder)) Directory.Delete(project.Folder, true);
                Directory.Move(project.Staging, project.Folder);
                project.Size = ProjectFiles(project).Sum(f => f.Size);
                project.UpdateDate = DateTime.Now;
                project.ImportDate = project.ImportDate ?? project.UpdateDate;
                project.LastModifiedDate = project.UploadingLastModifiedDate;
                project.Complete = true;
                return project;
            });

            Map("GET", "api/projects/{id}/files", req =>
            {
                var project = FindProject(req);
                AddHistory(project, RequireUser(req), "Downloaded", "Project downloaded");
                return ProjectFiles(project);
            });
            Map("GET", "api/projects/{id}/file", req => Reply.Bytes(File.ReadAllBytes(Path.Combine(FindProject(req).Folder, req["path"]))));
            Map("DELETE", "api/projects/{id}", req =>
            {
                var project = FindProject(req);
                Projects.Remove(project);
                if (Directory.Exists(project.Folder)) Directory.Delete(project.Folder, true);
                return true;
            });
        }

        /// <summary>The project the route's {id} names, if the signed-in user's company may see it.</summary>
        public ProjectRecord FindProject(Request req)
        {
            var user = RequireUser(req);
            var project = Projects.FirstOrDefault(p => p.Id.ToString() == req["id"]);
            if (project == null || (project.CompanyId != user.CompanyId && !user.Roles.Contains("SYSTEM_ADMINISTRATOR")))
            {
                throw new HttpError(404, "The project does not exist on the web.");
            }
            return project;
        }

        /// <summary>The stored files of a project, with paths relative to its folder.</summary>
        public List<ProjectFileRecord> ProjectFiles(ProjectRecord project) =>
            !Directory.Exists(project.Folder) ? new List<ProjectFileRecord>() :
            Directory.GetFiles(project.Folder, "*", SearchOption.AllDirectories).Select(f => new FileInfo(f)).Select(f => new ProjectFileRecord
            {
                Path = f.FullName.Substring(project.Folder.Length + 1).Replace('\\', '/'),
                Size = f.Length,
                Modified = f.LastWriteTime,
            }).ToList();

        /// <summary>The bytes that a company's stored projects take.</summary>
        public long CompanySpaceUsed(int companyId) => Projects.Where(p => p.CompanyId == companyId).Sum(p => p.Size);
    }

    public partial class ProjectRecord
    {
        /// <summary>The web project id.</summary>
        public int Id;
        /// <summary>The project's own id in the desktop program.</summary>
        public Guid ProjectId;
        public int CompanyId;
        public string CompanyName;
        public string Name;
        public string DatabaseType;
        public DateTime? CreatedDate;
        public DateTime? ImportDate;
        public DateTime? UpdateDate;
        /// <summary>When the uploaded copy was last changed on the desktop.</summary>
        public DateTime? LastModifiedDate;
        public long Size;
        [JsonIgnore] public bool Complete;
        [JsonIgnore] public DateTime? UploadingLastModifiedDate;
        [JsonIgnore] public string Folder;
        [JsonIgnore] public string Staging => Folder + ".upload";
    }

    public class ProjectFileRecord
    {
        public string Path;
        public long Size;
        public DateTime Modified;
    }
}
