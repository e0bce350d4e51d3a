namespace Web.CommonModels.Const
{
    /// <summary>The state of the company's licence, as the cloud service reports it.</summary>
    public enum CompanyLicenseStatus
    {
        NoLicense = 0,
        Disabled = 1,
        Expired = 2,
        Actual = 3,
    }
}
