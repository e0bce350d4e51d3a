/*
 * These enums hold a project's transfer state and error flags, set on ProjectInfo by the upload
 * and download queues.
 */
namespace TORLATIX.ValvaRia.WebIntegration.WebPublish
{
    /// <summary>Where a project's upload stands.</summary>
    public enum UploadStatus
    {
        NONE,
        QUEUED,
        UPLOADING,
        UPLOADED,
        CANCELLING,
        CANCELLING_BEFORE_UPLOAD_STARTED,
        CANCELED,
        Error,
        RetrieveUrl,
        Archived,
    }

    /// <summary>Where a project's download stands.</summary>
    public enum DownloadStatus
    {
        /// <summary>
        /// DownloadManager moves a project through QUEUED, DOWNLOADING and DOWNLOADED, and back to
        /// NONE after a failure or cancellation.
        /// </summary>
        NONE,
        QUEUED,
        DOWNLOADING,
        DOWNLOADED,
        CANCELLING,
        CANCELLING_BEFORE_DOWNLOAD_STARTED,
        CANCELED,
    }

    public enum UploadError
    {
        NONE,
        FAILED,
    }

    public enum DownloadError
    {
        NONE,
        FAILED,
    }
}
