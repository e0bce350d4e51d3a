using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using TORLATIX.Core.LOGIC;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Domain;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository
{
    /// <summary>
    /// The enterprise work orders each user of this PC has seen: a plain file per user under the host's data
    /// folder. Calls run one at a time, each on the file's current content.
    /// </summary>
    public static class EnterpriseUserProjectRepository
    {
        private static readonly object Sync = new object();

        private static string Folder => Path.Combine(V9DataStructure.RootFolder, "Enterprise");

        /// <summary>Runs on the signed-in user's store.</summary>
        public static void Execute(Action<EnterpriseUserProjectContext> action) => Execute(EnterpriseWebConnector.Instance.UserId, action);

        public static T Execute<T>(Func<EnterpriseUserProjectContext, T> query) => Execute(EnterpriseWebConnector.Instance.UserId, query);

        public static void Execute(string userId, Action<EnterpriseUserProjectContext> action) => Execute(userId, ctx =>
        {
            action(ctx);
            return 0;
        });

        /// <summary>Runs on the user's store; without a user, on an empty store that is not kept.</summary>
        public static T Execute<T>(string userId, Func<EnterpriseUserProjectContext, T> query)
        {
            lock (Sync)
            {
                return query(Load(userId == null ? null : Path.Combine(Folder, userId + ".json")));
            }
        }

        /// <summary>Runs on the store of every user of this PC.</summary>
        public static IEnumerable<T> AllUsersExecute<T>(Func<EnterpriseUserProjectContext, T> query)
        {
            lock (Sync)
            {
                return Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.json").Select(f => query(Load(f))).ToList() : new List<T>();
            }
        }

        private static EnterpriseUserProjectContext Load(string file)
        {
            var ctx = file != null && File.Exists(file)
                ? JsonConvert.DeserializeObject<EnterpriseUserProjectContext>(File.ReadAllText(file)) ?? new EnterpriseUserProjectContext()
                : new EnterpriseUserProjectContext();
            if (file != null)
            {
                Directory.CreateDirectory(Folder);
                ctx.FilePath = file;
            }
            // A project removed from this PC since (an order reset to To Do) is no longer on it.
            foreach (var workOrder in ctx.WorkOrders)
            {
                workOrder.ProjectInfo.IsOnVX &= VXProjectHelper.IsProjectAvailable(workOrder.ProjectId);
            }
            return ctx;
        }
    }
}
