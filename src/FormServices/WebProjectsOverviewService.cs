/*
 * Holds the non-UI logic behind the web projects overview. It checks a project name before upload
 * and turns storage figures into a progress value, color and label. It also builds the license
 * banner text and reads or clears the user setting for the upload-all prompt. Texts are looked up
 * through the translation helpers with the overview control's class name as their key scope. Every
 * method is static and returns a string, flag or result object for the caller to display.
 */
using TORLATIX.Core;
using TORLATIX.Core.LOGIC;
using TORLATIX.ValvaRia.WebIntegration.Model;
using Web.CommonModels.Const;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Drawing;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using static TORLATIX.Core.Translation;

namespace TORLATIX.ValvaRia.WebIntegration.UI.FormServices
{
	internal class WebProjectsOverviewService
	{
		private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.WebProjectsOverviewControl"; // CLASS_NAME of original WebProjectsOverviewControl

		/// <summary>
		/// Actual maps to an empty text, so a current license contributes nothing before a possible
		/// expiry warning.
		/// </summary>
		internal static readonly IDictionary<CompanyLicenseStatus, string> LicenseStatusMessages = new Dictionary<CompanyLicenseStatus, string>
		{
			{ CompanyLicenseStatus.NoLicense, Txt(CLASS_NAME, "MessageLicenseNotExisting", "There is no valid license. Please contact the company administrator.") },
			{ CompanyLicenseStatus.Disabled, Txt(CLASS_NAME, "MessageLicenseDisabled", "The license is disabled.  Please contact the company administrator.") },
			{ CompanyLicenseStatus.Expired, Txt(CLASS_NAME, "MessageLicenseExpired", "The license is expired.  Please contact the company administrator.") },
			{ CompanyLicenseStatus.Actual, "" },
		};

		private static readonly char[] DisalowedCharacters = new[] {'/', '\\', '&', '@', '\'', '\"', '<', '>', '?', ':', '*', '|' };
		private static readonly char[] DisalowedEndlineCharacters = new[] { '.' };

		/// <summary>
		/// Returns null when the name passes, otherwise the translated warning for the first failed
		/// check. Forbidden characters are checked before the trailing period, so "Plant A." passes
		/// the first check and fails the second.
		/// </summary>
		public static string ValidateProjectNameForUpload(string projectName)
		{
			if (projectName.IndexOfAny(DisalowedCharacters) >= 0)
			{
				string warning = Msg(
					CLASS_NAME,
					"MsgProjectNameContainsInvalidCharacters",
					"Project name contains characters not suported by ValvaRia Web.\nYou can use 'Copy Project' from tools for changing project name\nDisallowed characters: {0}",
					string.Join(" ", DisalowedCharacters));

				return warning;
			}

			if (DisalowedEndlineCharacters.Any(x => projectName.EndsWith(x.ToString())))
			{
				string warning = Msg(
					CLASS_NAME,
					"MsgProjectNameEndsWithInvalidCharacters",
					"Project name ends with character not suported by ValvaRia Web.\nYou can use 'Copy Project' from tools for changing project name\nDisallowed ending characters: {0}",
					string.Join(" ", DisalowedEndlineCharacters));

				return warning;
			}

			return null;
		}

		public static SpaceUsageResult CalculateSpaceUsage(long spaceTotalInBytes, long spaceUsedInBytes, long queuedProjectsSize)
		{
			long spaceWantUsedInBytes = spaceUsedInBytes + queuedProjectsSize;
			// Queued uploads count as used space. Integer division truncates: wanting 8 GB of 10
			// GB gives 80 percent, still green because only values above 80 turn orange. A zero
			// total yields 0 rather than dividing by zero.
			int percentage = spaceTotalInBytes != 0 ? (int)(spaceWantUsedInBytes * 100 / spaceTotalInBytes) : 0;
			string statusName = $"{spaceWantUsedInBytes.BytesToSizeString()} / {spaceTotalInBytes.BytesToSizeString()} used";

			Color statusColor = Color.YellowGreen;

			// Values above 100 are clamped to 100 for the bar and shown red, while the text still
			// shows the full wanted amount.
			if (percentage > 100)
			{
				percentage = 100;
				statusColor = Color.Red;
			}
			else if (percentage > 80)
			{
				statusColor = Color.DarkOrange;
			}

			return new SpaceUsageResult
			{
				Percentage = percentage,
				Color = statusColor,
				FormattedText = statusName
			};
		}
		/// <summary>
		/// End users get the not-allowed message and a visible panel whatever the license. A null
		/// license only sets ShouldReturn so the caller stops. Otherwise the panel shows when the
		/// status isn't Actual or expiry is near, and the expiry text is appended straight after
		/// the status text with no separator.
		/// </summary>
		public static LicenseStatusResult BuildLicenseStatusMessage(CompanyLicenseStatus licenseStatus, bool isAllowedToUpload, WebCompanyLicenseModel companyLicense)
		{
			var result = new LicenseStatusResult();
			if (!isAllowedToUpload)
			{
				result.Message = Txt(CLASS_NAME, "MessageAccountEndUserNotAllowed", "Your account is logged in as 'End User'. No project management possible. Please contact the company administrator.");
				result.ShowPanel = true;
				return result;
			}

			if (companyLicense == null)
			{
				result.ShouldReturn = true;
				return result;
			}

			string message;
			// Statuses missing from the table fall back to an empty text.
			if (!LicenseStatusMessages.TryGetValue(licenseStatus, out message))
			{
				message = "";
			}
			result.ShowPanel = licenseStatus != CompanyLicenseStatus.Actual || companyLicense.IsWarningAboutExpiration;

			if (companyLicense.IsWarningAboutExpiration)
			{
				message += Txt(CLASS_NAME, "MessageLicenseToExpire", "Your licence is about to expire. Please upgrade your account to continue using ValvaRia WEB.");
			}

			result.Message = message;
			return result;
		}

		/// <summary>
		/// Determines whether the "Upload all projects" prompt should be shown.
		/// </summary>
		/// <returns>True if the prompt should be shown; otherwise, false.</returns>
		public static bool ShouldShowUploadAllPrompt()
		{
			// Defaults to true when the setting has never been stored.
			return TORLATIXCommon.Application.Configuration.GetFirstSettingBool("ShowUploadAllPrompt", true);
		}

		/// <summary>
		/// Saves the setting to disable the "Upload all projects" prompt.
		/// </summary>
		public static void SaveDisableUploadAllPrompt()
		{
			// Stored at user scope, so later checks for this user return false.
			TORLATIXCommon.Application.Configuration.SetSetting("ShowUploadAllPrompt", ConfigControl.User, false);
		}
	}
}
