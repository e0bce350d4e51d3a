// Stand-in for the cloud service's work-order creation (from a master project and section and node ids, with
// its progress), the unique-name check, and the media uploads of work orders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace CloudServer
{
    public partial class Server
    {
        /// <summary>How long the creation of a work order takes for each of its sections and nodes.</summary>
        private static readonly TimeSpan CreationStep = TimeSpan.FromMilliseconds(700);

        /// <summary>The open media uploads: the address handed out, and the work order it is for.</summary>
        private readonly Dictionary<string, WorkOrderRecord> mediaUploads = new Dictionary<string, WorkOrderRecord>();

        private void MapEnterpriseCreation()
        {
            Map("GET", "api/enterprise/workorders/uniquename", req => new { Name = UniqueWorkOrderName(RequireUser(req).CompanyId, req["name"]?.Trim()) });
            Map("POST", "api/enterprise/workorders", req =>
            {
                var user = RequireUser(req);
                var body = req.JsonObject;
                var name = ((string)body["name"])?.Trim();
                if (string.IsNullOrEmpty(name)) throw new HttpError(400, "The work order needs a name.");
                if (UniqueWorkOrderName(user.CompanyId, name) != name) throw new HttpError(409, "A work order with this name already exists.");
                var master = MasterProjects.FirstOrDefault(m => m.Id == (Guid)body["masterProjectId"] && m.CompanyId == user.CompanyId)
                             ?? throw new HttpError(404, "No such master project.");
                var order = new WorkOrderRecord
                {
                    Id = WorkOrders.Select(w => w.Id).DefaultIfEmpty(100).Max() + 1, ProjectId = Guid.NewGuid(), MasterProjectId = master.Id,
                    CompanyId = user.CompanyId, Name = name, Status = "Calculated", CreationDate = DateTime.Now,
                    CreatedBy = user.FirstName + " " + user.LastName,
                    Sections = body["sections"]?.ToObject<List<string>>() ?? new List<string>(),
                    Nodes = body["nodes"]?.ToObject<List<string>>() ?? new List<string>(),
                };
                order.SectionsCount = order.Sections.Count;
                order.NodesCount = order.Nodes.Count;
                WorkOrders.Add(order);
                order.CreationJob = new Timer(_ => CreationStepDone(order), null, CreationStep, CreationStep);
                return new { order.Id };
            });
            Map("GET", "api/enterprise/workorders/{id}/creation", req =>
            {
                var order = FindWorkOrder(req);
                return new { CrationPercentage = order.Status == "Calculated" ? order.CreationPercentage : 100 };
            });
            Map("POST", "api/enterprise/workorders/{id}/media", req =>
            {
                var order = FindWorkOrder(req);
                var token = Guid.NewGuid().ToString("N");
                mediaUploads[token] = order;
                return new { Url = "api/enterprise/media/" + token };
            });
            Map("POST", "api/enterprise/media/{token}", req =>
            {
                if (!mediaUploads.TryGetValue(req["token"], out var order)) throw new HttpError(404, "No such media upload.");
                var path = req["path"];
                if (string.IsNullOrEmpty(path) || path.Split('/', '\\').Contains("..")) throw new HttpError(400, "Bad media path.");
                var file = Path.Combine(DataDir, "media", order.Id.ToString(), path);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, req.Body);
                if (!order.Media.Contains(path)) order.Media.Add(path);
                return new { };
            });
        }

        /// <summary>The name when no work order of the company has it, else the name with the first free number: "Name (2)".</summary>
        private string UniqueWorkOrderName(int companyId, string name)
        {
            bool Taken(string n) => WorkOrders.Any(w => w.CompanyId == companyId && string.Equals(w.Name, n, StringComparison.OrdinalIgnoreCase));
            var unique = name;
            for (int i = 2; Taken(unique); i++) unique = $"{name} ({i})";
            return unique;
        }

        /// <summary>
        /// One more section or node of the order is worked out; with the last one, the order gets its project and
        /// goes to To Do.
        /// </summary>
        private void CreationStepDone(WorkOrderRecord order)
        {
            lock (Sync)
            {
                var total = order.Sections.Count + order.Nodes.Count;
                order.CreationPercentage = total == 0 ? 100 : Math.Min(100, order.CreationPercentage + (100 + total - 1) / total);
                if (order.CreationPercentage < 100 || order.Status != "Calculated") return;
                order.CreationJob.Dispose();
                order.SectionReviews.AddRange(order.Sections.Select(s => new ReviewRecord { Key = s, InspectionDate = order.CreationDate }));
                order.NodeReviews.AddRange(order.Nodes.Select(n => new ReviewRecord { Key = n, InspectionDate = order.CreationDate }));
                SeedWorkOrderProject(order);
                order.Status = "ToDo";
                order.Events.Add(new WorkOrderEventRecord { UserName = order.CreatedBy, Date = DateTime.Now, Status = order.Status, Source = "VX" });
            }
        }
    }

    public partial class WorkOrderRecord
    {
        /// <summary>The section and node ids the order was created from.</summary>
        public List<string> Sections = new List<string>(), Nodes = new List<string>();
        public string CreatedBy;
        public int CreationPercentage;
        public Timer CreationJob;
        /// <summary>The paths of the order's uploaded media files, under DataDir/media/(order id)/.</summary>
        public List<string> Media = new List<string>();
    }
}
