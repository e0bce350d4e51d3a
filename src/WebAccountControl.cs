/*
 * Shows the company's current license, its storage use and expiry, and a row of cards for the
 * other licenses, each with a button that opens the web upgrade page. The constructor creates the
 * license service and hooks its failure event. LoadData then runs as a long action: it fetches the
 * company license, fills the summary, then fetches the license list and rebuilds the cards. A
 * service failure closes the loading box and shows the service's message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORLATIX.Core;
using TORLATIX.Core.LOGIC;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.SplashScreen;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	public partial class WebAccountControl : UserControl
	{
		#region Fields

		private readonly WebLicenseApiService m_service;
		private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.WebAccountControl";

		#endregion

		#region Constructors

		public WebAccountControl()
		{
			InitializeComponent();
			// At design time the service and the translated captions are skipped.
			if (DesignMode) return;
            
			m_service = new WebLicenseApiService();
			m_service.OperationFailed += ServiceOperationFailed;

			SetupControls();
		}

		#endregion

        #region Public Methods
        public void LoadData()
        {
            this.LongAction(
                () =>
                {
                    var companyLicense = m_service.GetCompanyLicense();
                    SetData(companyLicense);

                    // The company license fetched above is passed on so each card can choose
                    // between Prolong and Upgrade.
                    var licenses = m_service.GetLicenses();
                    SetLicenses(licenses, companyLicense);
                });
        }
		#endregion
  
		#region Private Methods
		
		private void SetupControls()
		{
			lblUsedSpaceTxt.Text = Translation.Txt(CLASS_NAME, "UsedSpace_Label", "Used space");
			lblExpirationDateTxt.Text = Translation.Txt(CLASS_NAME, "lblExpirationDate_Label", "Expiration date");
		}
		#endregion

		#region Event Handlers
        void ServiceOperationFailed(object sender, ResponseFailedEventArgs e)
        {
	        // The loading box is closed first so the failure message is not left behind it.
	        LoadingBoxGateway.Close(false);
	        VXMessageBox.Show(this, e.Message);
        }

		private void SetLicenses(List<WebLicenseModel> licenses, WebCompanyLicenseModel data)
		{
			// Clear only removes the old cards; each is disposed so its handles are freed.
			var oldCards = uplUpgradePanel.ClientArea.Controls.Cast<Control>().ToList();
			uplUpgradePanel.ClientArea.Controls.Clear();
			oldCards.ForEach(card => card.Dispose());

			var left = 0;
			foreach (var license in licenses)
			{
				var control = new WebAccountUpgradeLicenseControl();
                // Card parts are found by name without searching nested controls, so these names
                // must match the card's control names; First throws if one is absent.
                control.Controls.Find("lblLicenseName", false).First().Text = license.Name;
                control.Controls.Find("lblPrice", false).First().Text = license.PricePerTimeTxt;
                control.Controls.Find("lblSpace", false).First().Text = $"{license.SpaceTotalInBytes.BytesToSizeString()}";
                control.Controls.Find("lblLicenseDescription", false).First().Text = license.Description;
                var buttonUpgrade = (Button)control.Controls.Find("btnUpgrade", false).First();
                buttonUpgrade.Tag = license.LicenseItemId;
                // Prolong is shown only when this card is the company's current license and that
                // license is not a subscription; otherwise the button says Upgrade.
                if (data.LicenseItemId == license.LicenseItemId && data.IsSubscription == false)
                {
					buttonUpgrade.Text = Translation.Txt(CLASS_NAME, "upgradeButton_TextProlong", "Prolong");
                }
                else
                {
					buttonUpgrade.Text = Translation.Txt(CLASS_NAME, "upgradeButton_TextUpgrade", "Upgrade");
                }
				buttonUpgrade.Enabled = !license.IsDisabled;
                buttonUpgrade.Click += upgradeButton_Click;

				// Cards sit in one row with a 10-pixel gap; at the designed width of 195 their
				// lefts are 0, 205 and 410.
				control.Left = left;
                left += control.Width + 10;

                uplUpgradePanel.ClientArea.Controls.Add(control);
			}

			// Three cards fit the panel's designed width of 604, so scrolling is turned on only
			// from the fourth card.
			if (licenses.Count > 3)
			{
				uplUpgradePanel.HorizontalScrollProperties.Visible = true;
				uplUpgradePanel.AutoScroll = true;
			}
		}

        private void SetData(WebCompanyLicenseModel data)
        {
            lblLicenseName.Text = $"ValvaRia {data.LicenseName}";
            lblLicenseDescription.Text = data.LicenseDescription;
            lblUsedSpace.Text = $"{data.SpaceUsedInBytes.BytesToSizeString()} / {data.SpaceTotalInBytes.BytesToSizeString()}";
            lblExpirationDate.Text = data.ExpireDateText;

            bool showExpirationDate = !string.IsNullOrEmpty(data.ExpireDateText);
            lblExpirationDate.Visible = showExpirationDate;
            lblExpirationDateTxt.Visible = showExpirationDate;

            // Integer percent; 45 of 100 used gives 45. A total of zero counts as full.
            var usedSpacePercent = (int)Math.Min(101, data.SpaceUsedInBytes * 100 / Math.Max(data.SpaceTotalInBytes, 1));
            var progressbarColor = Color.YellowGreen;
            // The percent is capped at 101, which marks use beyond the total: it is drawn as 100
            // in red. Above 80 the bar is orange, otherwise yellow-green. For example, 90 of 100
            // gives 90 in orange, and 120 of 100 gives 101, drawn as 100 in red.
            if (usedSpacePercent > 100)
            {
                usedSpacePercent = 100;
                progressbarColor = Color.Red;
            }
            else if (usedSpacePercent > 80)
            {
                progressbarColor = Color.DarkOrange;
            }

            upbUsedSpace.FillAppearance.BackColor = progressbarColor;
            upbUsedSpace.Value = usedSpacePercent;
            upbUsedSpace.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
        }

        private void upgradeButton_Click(object sender, EventArgs e)
        {
            // Every card's button opens the same upgrade page in the default handler, built from
            // the connector's web address.
            System.Diagnostics.Process.Start(WebConnector.Instance.ValvaRiaWebUrl + "#/app/upgrade-account/flex");
        }

        #endregion
    }
}
