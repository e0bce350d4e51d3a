/*
 * Holds one row of the web projects grid, with every property value kept in a dictionary keyed by
 * the property's name. Each setter that changes a value raises PropertyChanged and also calls an
 * optional per-row action with the property name and row index. Some setters also announce a
 * computed property that reads them: DiskUsage announces ProjectSize, IsOnWeb and IsOnVX announce
 * Location, and the status and file-name setters announce ProgressStatusText. ProgressStatusText
 * prefers the download state and falls back to the upload state, returning translated texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TORLATIX.Core;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;

namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>
    /// One project of the web projects grid: a local project, a web project, or both, with the state
    /// of its upload or download. Every change is announced, so bound grids follow the transfers.
    /// </summary>
    public class ProjectInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Passed with every text key to Translation.Txt.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.Model.ProjectInfo";

        /// <summary>The values of Location, which are also the keys of the grid's tabs.</summary>
        public const string LOCATION_VX = "VX";
        public const string LOCATION_WEB = "Web";
        public const string LOCATION_BOTH = "Both";

        /// <summary>
        /// A property never set has no entry here, so Get gives default(T) for it: null, 0, false
        /// or the enum's zero value.
        /// </summary>
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
        private Action<string, int> m_propertyChangedAction;
        /// <summary>
        /// 0 until AssignPropertyChangedAction is called.
        /// </summary>
        private int m_rowIndex;

        public event PropertyChangedEventHandler PropertyChanged;

        public Guid ProjectId { get => Get<Guid>(); set => Set(value); }
        public int CompanyId { get => Get<int>(); set => Set(value); }
        public int WebProjectId { get => Get<int>(); set => Set(value); }
        public string ProjectName { get => Get<string>(); set => Set(value); }
        public string CompanyName { get => Get<string>(); set => Set(value); }
        public string ProjectFolderName { get => Get<string>(); set => Set(value); }
        public string ProjectHistory { get => Get<string>(); set => Set(value); }
        public DateTime? ProjectDate { get => Get<DateTime?>(); set => Set(value); }
        public DateTime? ProjectImportDate { get => Get<DateTime?>(); set => Set(value); }
        public DateTime? ProjectUpdateDate { get => Get<DateTime?>(); set => Set(value); }

        /// <summary>The local copy's last change, once checked; null when its folder is missing.</summary>
        public DateTime? ProjectLastModifiedDate { get => Get<DateTime?>(); set => Set(value); }
        [Browsable(false)]
        public DateTime? ProjectLastLocalModifiedDateTime { get => Get<DateTime?>(); set => Set(value); }
        [Browsable(false)]
        public DateTime? ProjectLastWebModifiedDateTime { get => Get<DateTime?>(); set => Set(value); }

        /// <summary>The local copy's size in bytes; 0 until measured.</summary>
        public long DiskUsage { get => Get<long>(); set => Set(value, nameof(ProjectSize)); }
        public string ProjectSize => FormatSize(DiskUsage);
        public long WebDiskUsage { get => Get<long>(); set => Set(value); }
        public string ProjectDatabaseType { get => Get<string>(); set => Set(value); }

        public bool IsOnWeb { get => Get<bool>(); set => Set(value, nameof(Location)); }
        public bool IsOnVX { get => Get<bool>(); set => Set(value, nameof(Location)); }
        /// <summary>
        /// For example, IsOnWeb true and IsOnVX false gives "Web"; IsOnWeb false gives "VX"
        /// whatever IsOnVX holds.
        /// </summary>
        public string Location => IsOnWeb ? (IsOnVX ? LOCATION_BOTH : LOCATION_WEB) : LOCATION_VX;
        [Browsable(false)]
        public bool MiraculixUpload { get => Get<bool>(); set => Set(value); }

        public UploadStatus UploadStatus { get => Get<UploadStatus>(); set => Set(value, nameof(ProgressStatusText)); }
        public DownloadStatus DownloadStatus { get => Get<DownloadStatus>(); set => Set(value, nameof(ProgressStatusText)); }
        public UploadError UploadError { get => Get<UploadError>(); set => Set(value); }
        public DownloadError DownloadError { get => Get<DownloadError>(); set => Set(value); }
        public string UploadErrorCustomText { get => Get<string>(); set => Set(value); }
        public string ProgressErrorText { get => Get<string>(); set => Set(value); }

        /// <summary>The file that the running upload or download is at.</summary>
        public string UploadingText { get => Get<string>(); set => Set(value, nameof(ProgressStatusText)); }

        /// <summary>Percent of the running upload or download.</summary>
        public int Progress { get => Get<int>(); set => Set(value); }

        /// <summary>
        /// The download status decides first. Only DownloadStatus.NONE falls through to the upload
        /// status, and any other download value not listed here reads as cancelled.
        /// </summary>
        public string ProgressStatusText
        {
            get
            {
                string text;
                switch (DownloadStatus)
                {
                    case DownloadStatus.QUEUED: text = Translation.Txt(CLASS_NAME, "DownloadQueued", "Queued for download"); break;
                    case DownloadStatus.DOWNLOADING: text = Translation.Txt(CLASS_NAME, "Downloading", "Downloading {0}", UploadingText); break;
                    case DownloadStatus.DOWNLOADED: text = Translation.Txt(CLASS_NAME, "Downloaded", "Downloaded"); break;
                    case DownloadStatus.NONE: text = UploadText(); break;
                    default: text = Translation.Txt(CLASS_NAME, "Cancelled", "Cancelled"); break;
                }
                return text;
            }
        }

        private string UploadText()
        {
            switch (UploadStatus)
            {
                // With neither transfer running, a recorded download error still shows as a
                // failure; otherwise the text is empty.
                case UploadStatus.NONE: return DownloadError == DownloadError.NONE ? "" : Translation.Txt(CLASS_NAME, "DownloadFailed", "Download failed");
                case UploadStatus.QUEUED: return Translation.Txt(CLASS_NAME, "UploadQueued", "Queued for upload");
                case UploadStatus.UPLOADING:
                case UploadStatus.RetrieveUrl: return Translation.Txt(CLASS_NAME, "Uploading", "Uploading {0}", UploadingText);
                case UploadStatus.UPLOADED: return Translation.Txt(CLASS_NAME, "Uploaded", "Uploaded");
                case UploadStatus.Error: return Translation.Txt(CLASS_NAME, "UploadFailed", "Upload failed");
                case UploadStatus.Archived: return Translation.Txt(CLASS_NAME, "Archived", "Archived");
                default: return Translation.Txt(CLASS_NAME, "Cancelled", "Cancelled");
            }
        }

        /// <summary>Calls the action with the property's name and the given row index after each change.</summary>
        public void AssignPropertyChangedAction(Action<string, int> onChanged, int rowIndex)
        {
            // Only one action is kept; a later call replaces the action and the row index.
            m_propertyChangedAction = onChanged;
            m_rowIndex = rowIndex;
        }

        /// <summary>"1.5 KB" and the like; "" for 0.</summary>
        public static string FormatSize(long bytes)
        {
            // Returning early also keeps 0 away from Math.Log, which would give negative infinity.
            if (bytes <= 0) return "";
            // Picks the largest unit not above the value, capped at TB. For example, 1536 gives
            // log(1536)/log(1024) ≈ 1.06, so order 1 and "1.5 KB"; 500 gives order 0 and "500 B".
            int order = (int)Math.Min(4, Math.Floor(Math.Log(bytes) / Math.Log(1024)));
            return string.Format("{0:0.##}", bytes / Math.Pow(1024, order)) + " " + new[] { "B", "KB", "MB", "GB", "TB" }[order];
        }

        /// <summary>
        /// The stored object is cast back to T, so a name must always be read as the type it was
        /// set with.
        /// </summary>
        private T Get<T>([CallerMemberName] string name = null) =>
            m_values.TryGetValue(name, out var value) ? (T)value : default;

        private void Set<T>(T value, string dependent = null, [CallerMemberName] string name = null)
        {
            lock (m_values)
            {
                // An equal value returns with no event. A first set stores and raises even when it
                // equals the default, because the key is still absent.
                if (m_values.TryGetValue(name, out var old) && Equals(old, value)) return;
                m_values[name] = value;
            }
            // The events are raised after the lock is released, so handlers run without holding
            // it; the property's own name comes before the dependent one.
            Changed(name);
            if (dependent != null) Changed(dependent);
        }

        private void Changed(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            // Receives every name the event gets, including the dependent computed ones.
            m_propertyChangedAction?.Invoke(name, m_rowIndex);
        }
    }
}
