/*
 * Edits the signed-in web user's settings: language, date format, currency, direct-link period and
 * several option check boxes. LoadData fetches a WebUserSettingModel through the API service,
 * fills the combo-box lists with SetLists and then the controls with SetData. SaveData runs the
 * reverse path, building a model with GetDataModel, saving it, and showing the returned model
 * again. Both run inside LongAction. A failure raised by the service's OperationFailed event
 * closes the loading box and shows the service's message.
 */
using System;
using System.Windows.Forms;

using TORLATIX.Core;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.SplashScreen;
using TORLATIX.ValvaRia.WebIntegration.Extensions;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    public partial class WebUserSettingsControl : UserControl
    {
        private const string CLASS_NAME = "TORLATIX.WinCan.WebIntegration.UI.WebSettingsUserSettingControl";

        /// <summary>
        /// Created only outside design mode, so it is null in the designer.
        /// </summary>
        private readonly WebUserSettingApiService m_service;

        public WebUserSettingsControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the translated texts replace the designer's fixed
            // label and button captions.
            SetupControls();

            // In design mode the constructor returns here, before any service or event
            // subscription exists.
            if (this.DesignMode) return;

            m_service = new WebUserSettingApiService();
            m_service.OperationFailed += ServiceOperationFailed;
        }

        public void LoadData()
        {
            var roles = WebConnector.Instance.Roles;
            // The low-space option's visibility follows roles.ContainsAny over these five role
            // names, checked on every load.
            uceIsNotifiedAboutLowSpace.Visible = roles.ContainsAny("SYSTEM_ADMINISTRATOR", "COMPANY_ADMINISTRATOR", "COMPANY_OPERATOR", "COMPANY_OPERATOR_ALL_PROJECTS", "VX_OPERATOR");

            // A null message is passed for loading, while saving passes a translated "Saving data"
            // text.
            this.LongAction(() =>
                            {
                                var userSettingsModel = m_service.Load();
                                // Lists are filled before SetData because the combo boxes are
                                // drop-down lists, whose Text can only select an item already in
                                // Items.
                                SetLists(userSettingsModel);
                                SetData(userSettingsModel);
                            }, null);
        }

        private void SaveData()
        {
            this.LongAction(() =>
                            {
                                var dataModel = GetDataModel();
                                var savedModel = m_service.Save(dataModel);
                                // The controls show the model returned by Save rather than the one
                                // that was sent.
                                SetData(savedModel);

                                ShowDataSavedMessage();
                            }, Translation.Txt(CLASS_NAME, "Save_InProgressMessage", "Saving data"));
        }

        private void SetData(WebUserSettingModel data)
        {
            // If a stored value is not among the loaded items, the drop-down list cannot select
            // it.
            cbCurrency.Text   = data.Currency;
            cbDateFormat.Text = data.DateFormat;
            cbLanguage.Text   = data.Language;

            uceIsRssFeed.Checked          = data.IsRssFeed;
            uceIsNotifiedAboutLowSpace.Checked = data.IsNotifiedAboutLowSpace;
            // Setting this fires uceUploadExchangeFolder_CheckedChanged, which enables or clears
            // the media option before the next line assigns the media value.
            uceUploadExchangeFolder.Checked   = data.UploadExchangeFolder;
            uceUploadExchangeMedia.Checked    = data.UploadExchangeMedia;
            // A null DirectLinksPeriod gives an empty string, since Nullable<int>.ToString returns
            // "" when there is no value; the assignment also runs the range handler.
            integerDirectLinksPeriod.Text     = data.DirectLinksPeriod.ToString();
            uceAdjustObservation.Checked      = data.IsAdjustObservationGridToPageHeigth;
            uceHideSections.Checked           = data.HideSectionsWithoutObservations;
            uceHideNodes.Checked              = data.HideNodesWithoutObservations;
        }

        private WebUserSettingModel GetDataModel()
        {
            // Empty or non-numeric text fails to parse and becomes null in the model. For example,
            // "15" gives 15, while "" or "abc" gives null.
            bool parsed = int.TryParse(integerDirectLinksPeriod.Text, out int directLinksPeriod);

            var model = new WebUserSettingModel
                        {
                            Currency               = cbCurrency.Text,
                            DateFormat             = cbDateFormat.Text,
                            Language               = cbLanguage.Text,
                            IsRssFeed              = uceIsRssFeed.Checked,
                            IsNotifiedAboutLowSpace = uceIsNotifiedAboutLowSpace.Checked,
                            UploadExchangeFolder   = uceUploadExchangeFolder.Checked,
                            UploadExchangeMedia    = uceUploadExchangeMedia.Checked ,
                            DirectLinksPeriod      = parsed ? directLinksPeriod     : (int?)null
                        };

            model.IsAdjustObservationGridToPageHeigth = uceAdjustObservation.Checked;
            model.HideSectionsWithoutObservations = uceHideSections.Checked;
            model.HideNodesWithoutObservations = uceHideNodes.Checked;

            return model;
        }

        private void SetLists(WebUserSettingModel userSettingsModel)
        {
            // Clear comes first so that repeated loads, such as after Discard, do not duplicate
            // items.
            cbCurrency.Items.Clear();
            cbCurrency.Items.AddRange(userSettingsModel.Currencies);

            cbDateFormat.Items.Clear();
            cbDateFormat.Items.AddRange(userSettingsModel.DateFormats);

            cbLanguage.Items.Clear();
            cbLanguage.Items.AddRange(userSettingsModel.Languages);
        }

        private void ShowDataSavedMessage()
        {
            string postOperationMessageCaption = Translation.Txt(CLASS_NAME, "DataSaved_Caption", "Data saved");
            string postOperationMessageText    = Translation.Txt(CLASS_NAME, "DataSaved_Message", "The User settings has been saved successfully.");

            // The loading box is closed before the modal message box is shown.
            LoadingBoxGateway.Close(false);
            VXMessageBox.Show(this, postOperationMessageText, postOperationMessageCaption, MessageBoxButtons.OK);
        }

        private void SetupControls()
        {
            lblLanguage.Text                = Translation.Txt(CLASS_NAME, "Language_Label", "Language");
            lblDateFormat.Text              = Translation.Txt(CLASS_NAME, "DateFormat_Label", "Date format");
            lblCurrency.Text                = Translation.Txt(CLASS_NAME, "Currency_Label", "Currency");
            lblDirectLinksPeriod.Text       = Translation.Txt(CLASS_NAME, "DirectLinkPeriod_Label", "Days for default creation date of direct links");
            uceIsRssFeed.Text               = Translation.Txt(CLASS_NAME, "IsRssFeed_Label", "Rss feed");
            uceAdjustObservation.Text       = Translation.Txt(CLASS_NAME, "AdjustObservationGrid_Label", "Adjust observations grid to page size");
            uceHideSections.Text            = Translation.Txt(CLASS_NAME, "HideSections_Label", "Hide sections & laterals without observations for all projects");
            uceHideNodes.Text               = Translation.Txt(CLASS_NAME, "HideNodes_Label", "Hide nodes without observations and parts for all projects");
            uceIsNotifiedAboutLowSpace.Text = Translation.Txt(CLASS_NAME, "IsNotifiedAboutLowSpace_Label", "Notified about low space");
            uceUploadExchangeFolder.Text    = Translation.Txt(CLASS_NAME, "UploadExchangeFolder_Label", "Upload Exchange folder");
            uceUploadExchangeMedia.Text     = Translation.Txt(CLASS_NAME, "UploadExchangeMedia_Label", "Upload Exchange media files");
            btnSave.Text                    = Translation.Txt(CLASS_NAME, nameof(btnSave),    "Save");
            btnDiscard.Text                 = Translation.Txt(CLASS_NAME, nameof(btnDiscard), "Discard");
        }

        /// <summary>
        /// Handles every failure reported by m_service for both load and save, closing the loading
        /// box first.
        /// </summary>
        private void ServiceOperationFailed(object          sender,
                                            ResponseFailedEventArgs e)
        {
            LoadingBoxGateway.Close(false);
            VXMessageBox.Show(this, e.Message);
        }

        #region Button events

        private bool DiscardChanges()
        {
            string discardCaption = Translation.Txt(CLASS_NAME, "DataDiscardChanges_Caption", "Discard changes?");
            string discardMessage = Translation.Txt(CLASS_NAME, "DataDiscardChanges_Message", "Discard made changes and load data again?");
            // Returns true only when the user answers Yes.
            return VXMessageBox.Show(this, discardMessage, discardCaption, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        private void btnDiscard_Click(object sender, EventArgs e)
        {
            if (!DiscardChanges()) return;

            // Reloads from the service, replacing all unsaved edits in the controls.
            LoadData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        #endregion

        private void uceUploadExchangeFolder_CheckedChanged(object sender, EventArgs e)
        {
            // The media option is usable only while the folder option is checked. Unchecking the
            // folder also clears media, so a later save sends UploadExchangeMedia as false.
            uceUploadExchangeMedia.Enabled = uceUploadExchangeFolder.Checked;

            if (!uceUploadExchangeFolder.Checked)
                uceUploadExchangeMedia.Checked = false;
        }

        private void integerlsDirectLinksPeriod_TextChanged(object sender, EventArgs e)
        {
            // This handler limits the value to 0 to 10000, which is tighter than the designer's
            // MaxValue of Int32.MaxValue.
            const int min = 0;
            const int max = 10000;

            // Text that overflows int, such as "99999999999", fails TryParse and is left
            // unchanged, as is text like "abc".
            if (int.TryParse(integerDirectLinksPeriod.Text, out int value))
            {
                if (value < min)
                {
                    // For example, "-5" becomes "0". The assignment raises TextChanged again, and
                    // the second pass finds the value in range and stops.
                    integerDirectLinksPeriod.Text = min.ToString();
                }
                else if (value > max)
                {
                    // For example, "20000" becomes "10000"; a value such as "42" is left as it is.
                    integerDirectLinksPeriod.Text = max.ToString();
                }
            }
            else if (string.IsNullOrWhiteSpace(integerDirectLinksPeriod.Text))
            {
                // Text made only of whitespace is reduced to an empty string, which GetDataModel
                // turns into a null period.
                integerDirectLinksPeriod.Text = string.Empty;
            }
        }
    }
}
