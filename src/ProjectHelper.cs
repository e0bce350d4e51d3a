/*
 * Clears the web link of the project with the given primary key, and returns with no change when
 * the project directory is not found. When that project is the one currently open, the change goes
 * through its open database context and SaveAndSendMessages. Otherwise, an UPDATE runs directly on
 * the connection taken from the project directory.
 */
namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    using System;
    using System.Linq;
    using TORLATIX.Data;
    using ValvaRia;
    using ValvaRia.Data.EF;
    using ValvaRia.Database;

    internal static class ProjectHelper
    {
        internal static void DeleteUpdateWeblink(Guid projectId)
        {
            var projectDir = TORLATIXCommon.Application.Environment.SystemDatabase.FindProjectDirByPK(projectId);

            if (projectDir == null || projectDir.Found == false) return; // prijekt not found

            // project folder - get connection
            ConnectionInfo conInfo = projectDir.GetConnection();

            if (WCProject.CurrentProject != null && WCProject.CurrentProject.ThisProject.PRJ_PK == projectId)
                WCProject.CurrentProject.UserDatabase.ExecuteAction((dbContext => // project is opened
                {
                    // Only the first PROJECT row whose PRJ_Deleted is null is changed on this
                    // path.
                    var project = dbContext.PROJECT.Where(t => t.PRJ_Deleted == null).FirstOrDefault();
                    if (project != null)
                    {
                        project.PRJ_WebLink = null; // update DB
                        dbContext.SaveAndSendMessages();
                    }
                }));               
            else
                DataConnector.ExecuteCommand(conInfo, "UPDATE PROJECT SET PRJ_WebLink = null"); 
        }
    }
}
