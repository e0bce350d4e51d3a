/*
 * One license card; the account view fills its labels and button by name.
 */
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	public partial class WebAccountUpgradeLicenseControl : UserControl
	{
		public WebAccountUpgradeLicenseControl()
		{
			InitializeComponent();
		}
	}
}
