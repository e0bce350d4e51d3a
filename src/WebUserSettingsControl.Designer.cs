namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    partial class WebUserSettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbDateFormat = new System.Windows.Forms.ComboBox();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cbCurrency = new System.Windows.Forms.ComboBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.uceIsRssFeed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIsNotifiedAboutLowSpace = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDiscard = new System.Windows.Forms.Button();
            this.uceUploadExchangeFolder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceUploadExchangeMedia = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceAdjustObservation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceHideSections = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceHideNodes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.integerDirectLinksPeriod = new TORLATIX.ValvaRia.WinFormsControls.TextBoxValidateInteger();
            this.lblDirectLinksPeriod = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uceIsRssFeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIsNotifiedAboutLowSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUploadExchangeFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUploadExchangeMedia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAdjustObservation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceHideSections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceHideNodes)).BeginInit();
            this.SuspendLayout();
            // 
            // cbDateFormat
            // 
            this.cbDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateFormat.FormattingEnabled = true;
            this.cbDateFormat.Location = new System.Drawing.Point(220, 41);
            this.cbDateFormat.Name = "cbDateFormat";
            this.cbDateFormat.Size = new System.Drawing.Size(358, 21);
            this.cbDateFormat.TabIndex = 2;
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.AutoSize = true;
            this.lblDateFormat.Location = new System.Drawing.Point(13, 44);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(62, 13);
            this.lblDateFormat.TabIndex = 84;
            this.lblDateFormat.Text = "DateFormat";
            // 
            // cbLanguage
            // 
            this.cbLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(220, 14);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(358, 21);
            this.cbLanguage.TabIndex = 1;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(13, 17);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(55, 13);
            this.lblLanguage.TabIndex = 86;
            this.lblLanguage.Text = "Language";
            // 
            // cbCurrency
            // 
            this.cbCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrency.FormattingEnabled = true;
            this.cbCurrency.Location = new System.Drawing.Point(220, 68);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.Size = new System.Drawing.Size(358, 21);
            this.cbCurrency.TabIndex = 3;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(13, 71);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(49, 13);
            this.lblCurrency.TabIndex = 88;
            this.lblCurrency.Text = "Currency";
            // 
            // uceIsRssFeed
            // 
            this.uceIsRssFeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceIsRssFeed.Location = new System.Drawing.Point(220, 121);
            this.uceIsRssFeed.Name = "uceIsRssFeed";
            this.uceIsRssFeed.Size = new System.Drawing.Size(358, 20);
            this.uceIsRssFeed.TabIndex = 4;
            this.uceIsRssFeed.Text = "Rss feed";
            // 
            // uceIsNotifiedAboutLowSpace
            // 
            this.uceIsNotifiedAboutLowSpace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceIsNotifiedAboutLowSpace.Location = new System.Drawing.Point(220, 225);
            this.uceIsNotifiedAboutLowSpace.Name = "uceIsNotifiedAboutLowSpace";
            this.uceIsNotifiedAboutLowSpace.Size = new System.Drawing.Size(358, 20);
            this.uceIsNotifiedAboutLowSpace.TabIndex = 5;
            this.uceIsNotifiedAboutLowSpace.Text = "Notified about low space";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(422, 308);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDiscard
            // 
            this.btnDiscard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiscard.Location = new System.Drawing.Point(503, 308);
            this.btnDiscard.Name = "btnDiscard";
            this.btnDiscard.Size = new System.Drawing.Size(75, 23);
            this.btnDiscard.TabIndex = 7;
            this.btnDiscard.Text = "Discard";
            this.btnDiscard.UseVisualStyleBackColor = true;
            this.btnDiscard.Click += new System.EventHandler(this.btnDiscard_Click);
            // 
            // uceUploadExchangeFolder
            // 
            this.uceUploadExchangeFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceUploadExchangeFolder.Location = new System.Drawing.Point(220, 251);
            this.uceUploadExchangeFolder.Name = "uceUploadExchangeFolder";
            this.uceUploadExchangeFolder.Size = new System.Drawing.Size(358, 20);
            this.uceUploadExchangeFolder.TabIndex = 89;
            this.uceUploadExchangeFolder.Text = "Upload Exchange folder";
            this.uceUploadExchangeFolder.CheckedChanged += new System.EventHandler(this.uceUploadExchangeFolder_CheckedChanged);
            // 
            // uceUploadExchangeMedia
            // 
            this.uceUploadExchangeMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceUploadExchangeMedia.Enabled = false;
            this.uceUploadExchangeMedia.Location = new System.Drawing.Point(220, 277);
            this.uceUploadExchangeMedia.Name = "uceUploadExchangeMedia";
            this.uceUploadExchangeMedia.Size = new System.Drawing.Size(358, 20);
            this.uceUploadExchangeMedia.TabIndex = 90;
            this.uceUploadExchangeMedia.Text = "Upload Exchange media files";
            // 
            // uceAdjustObservation
            // 
            this.uceAdjustObservation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceAdjustObservation.Location = new System.Drawing.Point(220, 147);
            this.uceAdjustObservation.Name = "uceAdjustObservation";
            this.uceAdjustObservation.Size = new System.Drawing.Size(358, 20);
            this.uceAdjustObservation.TabIndex = 91;
            this.uceAdjustObservation.Text = "Adjust observations grid to page size";
            // 
            // uceHideSections
            // 
            this.uceHideSections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceHideSections.Location = new System.Drawing.Point(220, 173);
            this.uceHideSections.Name = "uceHideSections";
            this.uceHideSections.Size = new System.Drawing.Size(358, 20);
            this.uceHideSections.TabIndex = 92;
            this.uceHideSections.Text = "Hide sections & laterals without observations for all projects";
            // 
            // uceHideNodes
            // 
            this.uceHideNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceHideNodes.Location = new System.Drawing.Point(220, 199);
            this.uceHideNodes.Name = "uceHideNodes";
            this.uceHideNodes.Size = new System.Drawing.Size(358, 20);
            this.uceHideNodes.TabIndex = 93;
            this.uceHideNodes.Text = "Hide nodes without observations and parts for all projects";
            // 
            // integerDirectLinksPeriod
            // 
            this.integerDirectLinksPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.integerDirectLinksPeriod.DisplayErrorIcon = true;
            this.integerDirectLinksPeriod.InvalidFormatErrorMessage = null;
            this.integerDirectLinksPeriod.Location = new System.Drawing.Point(220, 95);
            this.integerDirectLinksPeriod.MaxLengthErrorMessage = null;
            this.integerDirectLinksPeriod.MaxValue = 2147483647D;
            this.integerDirectLinksPeriod.MaxValueCheck = true;
            this.integerDirectLinksPeriod.MinLength = null;
            this.integerDirectLinksPeriod.MinLengthErrorMessage = null;
            this.integerDirectLinksPeriod.MinValueCheck = true;
            this.integerDirectLinksPeriod.Name = "integerDirectLinksPeriod";
            this.integerDirectLinksPeriod.Size = new System.Drawing.Size(358, 20);
            this.integerDirectLinksPeriod.TabIndex = 94;
            this.integerDirectLinksPeriod.ValueRequiredErrorMessage = null;
            this.integerDirectLinksPeriod.TextChanged += new System.EventHandler(this.integerlsDirectLinksPeriod_TextChanged);
            // 
            // lblDirectLinksPeriod
            // 
            this.lblDirectLinksPeriod.AutoSize = true;
            this.lblDirectLinksPeriod.Location = new System.Drawing.Point(13, 98);
            this.lblDirectLinksPeriod.Name = "lblDirectLinksPeriod";
            this.lblDirectLinksPeriod.Size = new System.Drawing.Size(211, 13);
            this.lblDirectLinksPeriod.TabIndex = 95;
            this.lblDirectLinksPeriod.Text = "Days for default creation date of direct links";
            // 
            // WebUserSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDirectLinksPeriod);
            this.Controls.Add(this.integerDirectLinksPeriod);
            this.Controls.Add(this.uceHideNodes);
            this.Controls.Add(this.uceHideSections);
            this.Controls.Add(this.uceAdjustObservation);
            this.Controls.Add(this.uceUploadExchangeMedia);
            this.Controls.Add(this.uceUploadExchangeFolder);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDiscard);
            this.Controls.Add(this.uceIsNotifiedAboutLowSpace);
            this.Controls.Add(this.uceIsRssFeed);
            this.Controls.Add(this.cbCurrency);
            this.Controls.Add(this.lblCurrency);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cbDateFormat);
            this.Controls.Add(this.lblDateFormat);
            this.Name = "WebUserSettingsControl";
            this.Size = new System.Drawing.Size(596, 480);
            ((System.ComponentModel.ISupportInitialize)(this.uceIsRssFeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIsNotifiedAboutLowSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUploadExchangeFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUploadExchangeMedia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAdjustObservation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceHideSections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceHideNodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cbDateFormat;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cbCurrency;
        private System.Windows.Forms.Label lblCurrency;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIsRssFeed;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIsNotifiedAboutLowSpace;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDiscard;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUploadExchangeFolder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUploadExchangeMedia;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAdjustObservation;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceHideSections;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceHideNodes;
        private TORLATIX.ValvaRia.WinFormsControls.TextBoxValidateInteger integerDirectLinksPeriod;
        private System.Windows.Forms.Label lblDirectLinksPeriod;
    }
}
