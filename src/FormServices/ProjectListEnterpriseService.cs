/*
 * Helper operations for the enterprise project list: deleting a work order's local project copy,
 * pushing status and assignee changes to the web API, and deciding which group-to-group drags are
 * allowed. A status change is sent to the API first. It is mirrored into the user's local
 * repository only when the API reports success, or when the work order has no valid web status.
 * The drag check compares group keys by exact string against the three constants below.
 */
using System;
using System.IO;
using TORLATIX.Core.Logs;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Domain;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;

namespace TORLATIX.ValvaRia.WebIntegration.UI.FormServices
{
	internal class ProjectListEnterpriseService
	{
		public const string InProgressGroupName = "InProgressGroup";
		public const string ToDoGroupName = "ToDoGroup";
		public const string SubmittedGroupName = "SubmittedGroup";

		private static readonly ILogger _logger = Logger.Get<ProjectListEnterpriseService>(VXComponent.WebIntegration);
		/// <summary>
		/// Does nothing without project info or when IsOnVX is false. Otherwise it deletes the
		/// project folder if available, then removes the directory entry from the system database.
		/// Folder deletion errors are only logged, so the database entry is still removed.
		/// </summary>
		public static void RemoveProjectFiles(WorkOrderInfo workOrder)
		{
			if (workOrder.ProjectInfo == null)
			{
				return;
			}

			if (!workOrder.ProjectInfo.IsOnVX)
			{
				return;
			}

			var projectDir = TORLATIXCommon.Application.Environment.SystemDatabase.FindProjectDirByPK(workOrder.ProjectInfo.ProjectId);
			if (VXProjectHelper.IsProjectAvailable(projectDir.Data))
			{
				var projectDirectoryName = VXProjectHelper.ProjectDirectoryPath(projectDir.Data);
				try
				{
					Directory.Delete(projectDirectoryName, true);
					_logger.Info($"Removed project: {workOrder.ProjectInfo.ProjectId} ({workOrder.Name}) files from {projectDirectoryName}");
				}
				catch (Exception e)
				{
					_logger.Exception(e, $"Error while removing project: {workOrder.ProjectInfo.ProjectId} ({workOrder.Name}) from {projectDirectoryName}");
				}
			}
			if (projectDir.IsValid())
			{
				TORLATIXCommon.Application.Environment.SystemDatabase.Delete(projectDir);
				// The commit outcome is read from CurrentState afterwards; a failed commit only
				// logs a warning and does not throw.
				TORLATIXCommon.Application.Environment.SystemDatabase.Commit(true, false);
				if (!TORLATIXCommon.Application.Environment.SystemDatabase.CurrentState.Executed)
				{
					_logger.Warning($"Cannot delete project directory entry! - project: {workOrder.ProjectInfo.ProjectId} ({workOrder.Name})");
				}
			}
		}

		public static bool UpdateWorkOrderStatus(WorkOrderInfo workOrder, string userId, Guid masterProjectId)
		{
			bool updatePerformed;

			// Without a valid web status the API call is skipped and the update counts as
			// performed, so only the local entry changes.
			if (!workOrder.ValidWebStatus)
			{
				updatePerformed = true;
			}
			else
			{
				var api = new EnterpriseProjectApiService();
				updatePerformed = api.UpdateWorkOrderStatus(workOrder);
			}

			if (updatePerformed)
			{
				EnterpriseUserProjectRepository.Execute(userId, ctx =>
				{
					// If the entry is missing under the master project, nothing is saved, yet the
					// method still returns true.
					var entry = ctx.GetWorkOrderById(masterProjectId, workOrder.ProjectId);
					if (entry != null)
					{
						entry.ProjectStatus = workOrder.ProjectStatus;
						if (entry.ProjectStatus == EnterpriseProjectStatus.Archived)
						{
							entry.ProjectInfo.UploadStatus = UploadStatus.Archived;
						}

						ctx.SaveChanges();
					}
					return;
				});

			}

			return updatePerformed;
		}

		public static bool TryUpdateWorkOrderAssignedUser(WorkOrderInfo workOrder, string userId)
		{
			// A user id that is not a GUID returns false without calling the API.
			if (Guid.TryParse(userId, out var assignedUserId))
			{
				var api = new EnterpriseProjectApiService();
				bool updatePerformed = api.UpdateWorkOrderAssignedUser(workOrder, assignedUserId);
				return updatePerformed;
			}

			return false;
		}

		public static bool CanDropToGroup(string sourceGroupKey, string targetGroupKey)
		{
			if (sourceGroupKey == ToDoGroupName && targetGroupKey == SubmittedGroupName)
			{
				return false;
			}

			if (sourceGroupKey == InProgressGroupName && targetGroupKey == ToDoGroupName)
			{
				return false;
			}

			if (sourceGroupKey == SubmittedGroupName)
			{
				return false;
			}

			return true;
		}
	}

}
