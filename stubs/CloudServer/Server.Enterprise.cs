// Stand-in for the cloud service's enterprise part: master projects, their work orders (status, assignee, the PC
// holding the order, details, event log) and the section and node reviews of the orders' projects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CloudServer
{
    public partial class Server
    {
        public List<MasterProjectRecord> MasterProjects { get; } = new List<MasterProjectRecord>();
        public List<WorkOrderRecord> WorkOrders { get; } = new List<WorkOrderRecord>();

        /// <summary>The statuses the web service keeps; other statuses exist only on the desktop.</summary>
        private static readonly string[] WebStatuses = { "ToDo", "InProgress", "Submitted", "Accepted", "GeneratingReport", "Archived" };

        /// <summary>The enterprise part names users and companies by GUID: the GUID form of a numeric id.</summary>
        public static Guid EnterpriseId(int id) => new Guid(id, 0, 0, new byte[8]);

        private void MapEnterprise()
        {
            SeedEnterprise();
            Map("GET", "api/enterprise/me", req =>
            {
                var user = RequireUser(req);
                return new { UserId = EnterpriseId(user.Id) };
            });
            Map("GET", "api/enterprise/masterprojects", req =>
            {
                var company = RequireUser(req).CompanyId;
                return MasterProjects.Where(m => m.CompanyId == company).Select(m => new { m.Id, m.Name });
            });
            Map("GET", "api/enterprise/workorders", req =>
            {
                var company = RequireUser(req).CompanyId;
                return WorkOrders.Where(w => w.CompanyId == company).Select(w => new
                {
                    w.Id, w.ProjectId, w.MasterProjectId, w.Name, ProjectStatus = w.Status,
                    CompanyId = EnterpriseId(w.CompanyId), WebProjectId = Projects.FirstOrDefault(p => p.Complete && p.ProjectId == w.ProjectId)?.Id,
                });
            });
            Map("GET", "api/enterprise/workorders/{id}/candownload", req =>
            {
                var order = FindWorkOrder(req);
                return new { Allowed = order.Status == "ToDo" || order.TruckName == null || order.TruckName == req["pc"] };
            });
            Map("GET", "api/enterprise/workorders/{id}/details", req =>
            {
                var o = FindWorkOrder(req);
                return new { o.CreationDate, o.SectionsCount, o.SectionsDoneCount, o.NodesCount, o.NodesDoneCount };
            });
            Map("GET", "api/enterprise/workorders/{id}/history", req => FindWorkOrder(req).Events);
            Map("PUT", "api/enterprise/workorders/{id}/status", req =>
            {
                var order = FindWorkOrder(req);
                var status = (string)req.JsonObject["status"];
                if (!WebStatuses.Contains(status)) throw new HttpError(400, "Unknown work order status: " + status);
                order.Status = status;
                if (status == "ToDo")
                {
                    order.AssignedUserId = null;
                    order.TruckName = null;
                }
                return LogEvent(req, order);
            });
            Map("PUT", "api/enterprise/workorders/{id}/assigneduser", req =>
            {
                var order = FindWorkOrder(req);
                order.AssignedUserId = (Guid)req.JsonObject["userId"];
                return LogEvent(req, order);
            });
            Map("PUT", "api/enterprise/workorders/{id}/truck", req =>
            {
                var order = FindWorkOrder(req);
                order.TruckName = (string)req.JsonObject["truckName"];
                return LogEvent(req, order);
            });
            Map("PUT", "api/enterprise/workorders/{id}/uploadtype", req =>
            {
                var order = FindWorkOrder(req);
                order.UploadType = (string)req.JsonObject["uploadType"];
                return LogEvent(req, order);
            });
            Map("GET", "api/enterprise/projects/{projectId}/{kind}", req =>
            {
                var order = WorkOrders.FirstOrDefault(w => w.ProjectId.ToString() == req["projectId"] && w.CompanyId == RequireUser(req).CompanyId)
                            ?? throw new HttpError(404, "No such project.");
                return req["kind"] == "sections" ? order.SectionReviews : req["kind"] == "nodes" ? order.NodeReviews : throw new HttpError(404, "No such review.");
            });
        }

        /// <summary>The company's work order named by the route's {id}.</summary>
        public WorkOrderRecord FindWorkOrder(Request req)
        {
            var company = RequireUser(req).CompanyId;
            return WorkOrders.FirstOrDefault(w => w.Id.ToString() == req["id"] && w.CompanyId == company)
                   ?? throw new HttpError(404, "No such work order.");
        }

        /// <summary>Adds the change just made to the order's event log.</summary>
        private object LogEvent(Request req, WorkOrderRecord order)
        {
            var user = RequireUser(req);
            order.Events.Add(new WorkOrderEventRecord
            {
                UserName = user.FirstName + " " + user.LastName, Date = DateTime.Now, Status = order.Status, Source = "VX", TruckName = order.TruckName,
            });
            return new { };
        }

        /// <summary>Two master projects of the first company, with work orders in each status.</summary>
        private void SeedEnterprise()
        {
            var north = new MasterProjectRecord { Id = Guid.NewGuid(), CompanyId = 1, Name = "North District Sewers" };
            var harbour = new MasterProjectRecord { Id = Guid.NewGuid(), CompanyId = 1, Name = "Harbour Road" };
            MasterProjects.AddRange(new[] { north, harbour });
            var orders = new[]
            {
                (north, "Main Street pipes", "ToDo", (string)null),
                (north, "Mill Lane manholes", "ToDo", null),
                (north, "Church Road", "InProgress", "TRUCK-07"),
                (north, "Station Square", "Submitted", "TRUCK-07"),
                (north, "Park Avenue", "Accepted", "TRUCK-07"),
                (harbour, "Quay section A", "ToDo", null),
                (harbour, "Quay section B", "InProgress", "TRUCK-03"),
            };
            foreach (var (master, name, status, truck) in orders)
            {
                var order = new WorkOrderRecord
                {
                    Id = WorkOrders.Count + 101, ProjectId = Guid.NewGuid(), MasterProjectId = master.Id, CompanyId = 1, Name = name,
                    Status = status, TruckName = truck, AssignedUserId = truck == null ? (Guid?)null : EnterpriseId(3),
                    CreationDate = new DateTime(2026, 3, 2, 8, 0, 0).AddDays(WorkOrders.Count), SectionsCount = 12,
                    SectionsDoneCount = status == "ToDo" ? 5 : 12, NodesCount = 10, NodesDoneCount = status == "ToDo" ? 2 : 10,
                };
                for (int i = 1; i <= 3; i++)
                {
                    order.SectionReviews.Add(new ReviewRecord { Key = $"S-{order.Id}-{i}", InspectionDate = order.CreationDate.AddDays(-30 * i) });
                    order.NodeReviews.Add(new ReviewRecord { Key = $"MH-{order.Id}-{i}", InspectionDate = order.CreationDate.AddDays(-20 * i) });
                }
                order.Events.Add(new WorkOrderEventRecord { UserName = "Anna Admin", Date = order.CreationDate, Status = "ToDo", Source = "Web" });
                SeedWorkOrderProject(order);
                if (truck != null)
                {
                    order.Events.Add(new WorkOrderEventRecord { UserName = "Otto Operator", Date = order.CreationDate.AddHours(2), Status = "InProgress", Source = "VX", TruckName = truck });
                }
                WorkOrders.Add(order);
            }
        }

        /// <summary>Stores the order's project in the project store: the host's data file with its sections and nodes.</summary>
        private void SeedWorkOrderProject(WorkOrderRecord order)
        {
            var project = new ProjectRecord
            {
                Id = Projects.Select(p => p.Id).DefaultIfEmpty().Max() + 1, ProjectId = order.ProjectId, CompanyId = order.CompanyId,
                CompanyName = "Demo Pipes Ltd", Name = order.Name, CreatedDate = order.CreationDate, ImportDate = order.CreationDate,
                UpdateDate = order.CreationDate, LastModifiedDate = order.CreationDate, Complete = true,
            };
            project.Folder = Path.Combine(DataDir, "projects", project.Id.ToString());
            string Objects(string kind, List<ReviewRecord> reviews) => string.Concat(reviews.Select(r =>
                $"<{kind}><OBJ_Key>{r.Key}</OBJ_Key><Inspections><INSPECTION><INS_StartDate>{r.InspectionDate:s}</INS_StartDate><INS_StartTime>{r.InspectionDate:s}</INS_StartTime></INSPECTION></Inspections></{kind}>"));
            Directory.CreateDirectory(project.Folder);
            File.WriteAllText(Path.Combine(project.Folder, "project.xml"),
                $"<?xml version=\"1.0\"?><ProjectEntities><PROJECT><PROJECT><PRJ_PK>{order.ProjectId}</PRJ_PK><PRJ_Name>{order.Name}</PRJ_Name></PROJECT></PROJECT>" +
                $"<SECTION>{Objects("SECTION", order.SectionReviews)}</SECTION><NODE>{Objects("NODE", order.NodeReviews)}</NODE></ProjectEntities>");
            project.Size = new FileInfo(Path.Combine(project.Folder, "project.xml")).Length;
            Projects.Add(project);
        }
    }

    public class MasterProjectRecord
    {
        public Guid Id;
        public int CompanyId;
        public string Name;
    }

    public partial class WorkOrderRecord
    {
        public int Id;
        /// <summary>The id of the order's project; its files, once uploaded, are in the project store.</summary>
        public Guid ProjectId;
        public Guid MasterProjectId;
        public int CompanyId;
        public string Name;
        public string Status;
        public Guid? AssignedUserId;
        /// <summary>The PC (truck) holding the order; another PC may not download it until it is back in To Do.</summary>
        public string TruckName;
        public string UploadType;
        public DateTime CreationDate;
        public int SectionsCount, SectionsDoneCount, NodesCount, NodesDoneCount;
        public List<WorkOrderEventRecord> Events = new List<WorkOrderEventRecord>();
        public List<ReviewRecord> SectionReviews = new List<ReviewRecord>();
        public List<ReviewRecord> NodeReviews = new List<ReviewRecord>();
    }

    public class WorkOrderEventRecord
    {
        public string UserName;
        public DateTime Date;
        public string Status;
        public string Source;
        public string TruckName;
    }

    public class ReviewRecord
    {
        public string Key;
        public DateTime InspectionDate;
    }
}
