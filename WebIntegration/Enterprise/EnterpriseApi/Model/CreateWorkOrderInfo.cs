namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model
{
    /// <summary>How far the creation of a new work order has come.</summary>
    public class CreateWorkOrderInfo
    {
        public int CrationPercentage { get; set; }
    }
}
