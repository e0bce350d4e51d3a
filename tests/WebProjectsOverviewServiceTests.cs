/*
 * Checks the static helpers behind the web projects overview with fixed inputs and expected
 * outputs. The helpers cover project name checks before upload, the space bar's percentage, colour
 * and text, the licence message chosen from status, role and licence model, byte counts as text,
 * and the WinForms binding extensions. Each test calls a helper directly and asserts on what it
 * returns.
 */
using System.Drawing;
using System.Windows.Forms;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.UI.FormServices;
using Web.CommonModels.Const;
using Xunit;

namespace Tests
{
    public class WebProjectsOverviewServiceTests : IClassFixture<CloudFixture>
    {
        [Fact]
        public void ANameEndingInADotIsRefusedBeforeUpload()
        {
            // A trailing dot is refused, and the returned text names the rule that was broken.
            Assert.Contains("Disallowed ending characters", WebProjectsOverviewService.ValidateProjectNameForUpload("Main street."));
        }

        [Fact]
        public void SpaceUsageCountsQueuedBytesAndColoursTheBar()
        {
            // Queued bytes are added to the used bytes before dividing: (70 + 25) * 100 / 100
            // gives 95, and the bar is expected to be dark orange.
            var orange = WebProjectsOverviewService.CalculateSpaceUsage(100, 70, 25);
            // Used plus queued can pass the total, here 90 + 50 = 140 of 100; the test expects the
            // percentage held at 100 and the bar red.
            var red = WebProjectsOverviewService.CalculateSpaceUsage(100, 90, 50);
            // 512 of 1024 bytes gives 50 percent in yellow-green, and the text gives both sizes in
            // their own units.
            var green = WebProjectsOverviewService.CalculateSpaceUsage(1024, 512, 0);
            // A total of zero is expected to give 0 percent rather than failing on the division.
            var empty = WebProjectsOverviewService.CalculateSpaceUsage(0, 10, 0);

            Assert.Equal((95, Color.DarkOrange), (orange.Percentage, orange.Color));
            Assert.Equal((100, Color.Red), (red.Percentage, red.Color));
            Assert.Equal((50, Color.YellowGreen), (green.Percentage, green.Color));
            Assert.Equal("512 B / 1 KB used", green.FormattedText);
            Assert.Equal(0, empty.Percentage);
        }

        [Fact]
        public void LicenceMessageFollowsRoleModelAndStatus()
        {
            var licence = new WebCompanyLicenseModel();

            // The second argument selects the role: with false the message names the End User role
            // and the panel shows, even though the licence is current.
            var endUser = WebProjectsOverviewService.BuildLicenseStatusMessage(CompanyLicenseStatus.Actual, false, licence);
            // With no licence model, the caller is told to return early and no message is built.
            var noModel = WebProjectsOverviewService.BuildLicenseStatusMessage(CompanyLicenseStatus.Actual, true, null);
            // A current licence with no expiry warning gives an empty message and a hidden panel.
            var current = WebProjectsOverviewService.BuildLicenseStatusMessage(CompanyLicenseStatus.Actual, true, licence);

            Assert.Contains("End User", endUser.Message);
            Assert.True(endUser.ShowPanel);
            Assert.True(noModel.ShouldReturn);
            Assert.Null(noModel.Message);
            Assert.Equal("", current.Message);
            Assert.False(current.ShowPanel);
            Assert.Contains("no valid license", WebProjectsOverviewService.BuildLicenseStatusMessage(CompanyLicenseStatus.NoLicense, true, licence).Message);
        }

        [Fact]
        public void ExpiryWarningFollowsTheStatusText()
        {
            var licence = new WebCompanyLicenseModel { IsWarningAboutExpiration = true };

            // The expiry warning alone makes the panel show for a current licence; for an expired
            // one the warning follows the expired text.
            var current = WebProjectsOverviewService.BuildLicenseStatusMessage(CompanyLicenseStatus.Actual, true, licence);
            var expired = WebProjectsOverviewService.BuildLicenseStatusMessage(CompanyLicenseStatus.Expired, true, licence);

            Assert.True(current.ShowPanel);
            Assert.StartsWith("Your licence is about to expire", current.Message);
            Assert.StartsWith("The license is expired.", expired.Message);
            Assert.Contains("about to expire", expired.Message);
        }

        [Theory]
        [InlineData(0L, "")]
        [InlineData(1536L, "1.5 KB")]
        public void BytesToSizeString(long bytes, string expected)
        {
            Assert.Equal(expected, bytes.BytesToSizeString());
        }

        [Fact]
        public void BindingHelpersLeaveOneBindingAfterASecondCall()
        {
            var data = new Holder { Name = "a", Flag = true };
            var text = new TextBox();
            var label = new Label();
            var check = new CheckBox();

            // Each helper is called twice on the same control; the test expects only one binding
            // to remain on each control.
            text.AddBindingWithClear(data, d => d.Name);
            text.AddBindingWithClear(data, d => d.Name);
            label.AddBindingTextWithClear(data, d => d.Name);
            label.AddBindingTextWithClear(data, d => d.Name);
            check.AddBindingCheckedWithClear(data, d => d.Flag);
            check.AddBindingCheckedWithClear(data, d => d.Flag);

            Assert.Single(text.DataBindings);
            Assert.Single(label.DataBindings);
            Assert.Single(check.DataBindings);
            // The checked helper binds the control's Checked property to the member that the
            // lambda names, here Flag.
            Assert.Equal("Checked", check.DataBindings[0].PropertyName);
            Assert.Equal("Flag", check.DataBindings[0].BindingMemberInfo.BindingField);
        }

        /// <summary>
        /// Data source for the binding test; the lambdas resolve to its property names.
        /// </summary>
        public class Holder
        {
            public string Name { get; set; }

            public bool Flag { get; set; }
        }
    }
}
