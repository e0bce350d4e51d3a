using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise;

namespace Example
{
    public partial class MainForm
    {
        /// <summary>
        /// Adds a work order of the sections and nodes selected in the host (here a fixed few) to the master
        /// project last chosen in the work-order list.
        /// </summary>
        private void Screen5AddWorkOrder() => AddButton("Add work order", () =>
        {
            if (EnterpriseUserProjectRepository.Execute(ctx => ctx.LastSelectedMasterProject) == null)
            {
                ShowStatus("Sign in and choose a master project in Enterprise work orders first");
                return;
            }
            using (var form = new CreateWorkOrderForm(new[] { "S-1001", "S-1002", "S-1003" }, new[] { "MH-2001", "MH-2002" }))
            {
                form.ShowDialog(this);
            }
        });
    }
}
