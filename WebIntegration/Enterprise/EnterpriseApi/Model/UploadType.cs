namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model
{
    /// <summary>How a work order's data reached the web service.</summary>
    public enum UploadType
    {
        ManualUpload,
    }
}
