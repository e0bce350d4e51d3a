/*
 * Shows a company-settings form for web integration: it loads a company model from a web service,
 * binds its fields to text boxes and check boxes, validates and saves the edits, and uploads a
 * logo image. Data comes in through LoadData, which binds the returned model with SetData and
 * shows its logo with SetLogo. Save sends the bound model back and rebinds whatever the service
 * returns. The logo path runs from the file dialog to the read-only path box, then through
 * UploadLogo into the picture box. Both services report failures through one shared handler that
 * shows the service's message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORLATIX.Core;
using TORLATIX.Core.Logs;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.SplashScreen;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using TORLATIX.ValvaRia.WinFormsControls;
using static TORLATIX.Core.Translation;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    public class WebSettingsCompanyControl : UserControl
    {
        /// <summary>
        /// Scope key passed to every Txt and Alt call, so all captions here are looked up under
        /// this class.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.WebSettingsCompanyControl";

        /// <summary>
        /// One check per edited field, filled by SetupControls in form order and run by IsValid.
        /// </summary>
        private readonly IList<Func<bool>> _validationFuncs = new List<Func<bool>>();

        private readonly WebSettingsCompanyApiService _service;
        /// <summary>
        /// Model currently bound to the controls. SetData replaces it, and SaveData sends it back,
        /// edits included.
        /// </summary>
        private WebSettingsCompanyModel _data;
        private readonly StorageApiService _storageApiService;

        private readonly ILogger _logger = Logger.Get<WebSettingsCompanyControl>(VXComponent.Services);

        private IContainer components;
        private Label lblName;
        private Label lblStreet;
        private Label lblPhone;
        private Label lblEmail;
        private Label lblWebsite;
        private TextBoxValidate tbName;
        private TextBoxValidate tbPhone;
        private TextBoxValidateEmail tbEmail;
        private TextBoxValidate tbWebsite;
        private Button btnDiscard;
        private Button btnSave;
        private Label lblLogo;
        private TextBoxValidate tbLogoFile;
        private Button btnSelectLogo;
        private OpenFileDialog ofdLogo;
        private Button btnUpload;
        private PictureBox pbLogo;
        private TextBoxValidate tbStreet;
        private TextBoxValidate tbZipCode;
        private Label lblZipCode;
        private TextBoxValidate tbLocation;
        private Label lblLocation;
        private TextBoxValidate tbCountry;
        private Label lblCountry;
        private TextBoxValidate tbSlogan;
        private Label lblSlogan;
        private CheckBox cbLinkCreatedAfterUploading;
        private CheckBox cbLinkDownloadableAfterUploading;

        /// <summary>
        /// InitializeComponent must run before SetupControls, because SetupControls sets up
        /// controls that InitializeComponent creates. The constructor does not load data; the owner
        /// calls LoadData.
        /// </summary>
        public WebSettingsCompanyControl()
        {
            InitializeComponent();
            SetupControls();

            // In design mode no services are created or subscribed, so the service fields stay
            // null.
            if(DesignMode)
            {
                return;
            }

            _service = new WebSettingsCompanyApiService();
            _storageApiService = new StorageApiService();
            _service.OperationFailed += ServiceOperationFailed;
            _storageApiService.OperationFailed += ServiceOperationFailed;
        }
        
        /// <summary>
        /// Shared by both services: it closes any open loading box and shows the failure text from
        /// the event arguments.
        /// </summary>
        private void ServiceOperationFailed(object sender, ResponseFailedEventArgs e)
        {
            LoadingBoxGateway.Close();

            VXMessageBox.Show(this, e.Message);
        }

        /// <summary>
        /// Both SetData and SetLogo return early on a null model, so a failed load leaves the
        /// current bindings and picture unchanged.
        /// </summary>
        public void LoadData()
        {
            this.LongAction(() =>
            {
                var data = _service.Load();
                SetData(data);

                SetLogo(data);
            });
        }

        private void SaveData()
        {
            this.LongAction(() =>
            {
                var data = _service.Save(_data);
                // A failed save has already shown its message and gives no model.
                if (data == null) return;
                SetData(data);

                ShowDataSavedMessage();

            }, Txt(CLASS_NAME, "Save_InProgressMessage", "Saving data"));
        }

        /// <summary>
        /// The upload path is the full path from the file dialog. When UploadCompanyLogo returns
        /// false, the URL is not fetched and no success message is shown.
        /// </summary>
        private void UploadLogo(string fileName, string filePath)
        {
            this.LongAction(() =>
            { 
                if (!_storageApiService.UploadCompanyLogo(filePath)) return;
                var url = _storageApiService.GetCompanyLogoUrl();
                SetLogo(url);

                ShowLogoUploadedMessage();
            }, Txt(CLASS_NAME, "Upload_InProgressMessage", "Uploading file"));
        }

        /// <summary>
        /// Runs after every load and successful save, rebinding each field to the newest model
        /// instance. On null it returns early, so the fields stay bound to the previous model.
        /// </summary>
        private void SetData(WebSettingsCompanyModel data)
        {
            if(data == null)
            {
                return;
            }

            _data = data;

            tbName.AddBindingTextWithClear(_data, x => x.Name);
            tbStreet.AddBindingTextWithClear(_data, x => x.Street);
            tbZipCode.AddBindingTextWithClear(_data, x => x.ZipCode);
            tbCountry.AddBindingTextWithClear(_data, x => x.Country);
            tbLocation.AddBindingTextWithClear(_data, x => x.Location);

            tbPhone.AddBindingTextWithClear(_data, x => x.Phone);
            tbEmail.AddBindingTextWithClear(_data, x => x.Email);
            tbWebsite.AddBindingTextWithClear(_data, x => x.Website);
            tbSlogan.AddBindingTextWithClear(_data, x => x.Slogan);
            // Binding the Checked property raises CheckedChanged, which shows or hides the
            // dependent check box.
            cbLinkCreatedAfterUploading.AddBindingCheckedWithClear(_data, x => x.IsLinkCreatedAfterUploading);
            cbLinkDownloadableAfterUploading.AddBindingCheckedWithClear(_data, x => x.IsLinkDownloadableAfterUploading);

        }

        /// <summary>
        /// Takes the logo location from the model's LogoFilePath and hands it to the string
        /// overload.
        /// </summary>
        private void SetLogo(WebSettingsCompanyModel data)
        {
            if (data == null)
            {
                return;
            }

            SetLogo(data.LogoFilePath);
        }

        /// <summary>
        /// An empty URL returns before the reset below, so the Upload button and path box keep
        /// their state. A failed image load is only logged, and the reset below still runs.
        /// </summary>
        private void SetLogo(string url)
        {
            if(string.IsNullOrEmpty(url))
            {
                return;
            }

            try
            {
                pbLogo.Load(url);
            }
            catch(Exception ex)
            {
                _logger.Exception(ex, "Exception during loading company logo.");
            }
            
            // After a logo is shown, Upload stays disabled and the path box empty until another
            // file is picked in btnSelectLogo_Click.
            btnUpload.Enabled = false;
            tbLogoFile.Text = null;
        }

        private void SetupControls()
        {
            lblName.Text = Txt(CLASS_NAME, "Name_Label", "Company Name");
            // Name and Email pass true to IsValid and are the only fields given a
            // ValueRequiredErrorMessage. The other fields are checked only against their limits.
            _validationFuncs.Add(() => tbName.IsValid(true));
            tbName.MaxLength = 50;
            tbName.ValueRequiredErrorMessage = Txt(CLASS_NAME, "Name_ValueRequired", "Company Name is required.");
            // In the interpolated string, {{0}} becomes a literal {0}, giving the same template as
            // the plain strings used for Phone and Email, with MaxLength passed as the argument.
            tbName.MaxLengthErrorMessage = Txt(CLASS_NAME, "Name_MaxLength", $"Company Name maximum length is {{0}} characters.", tbName.MaxLength);


            lblStreet.Text = Txt(CLASS_NAME, "Street_Label", "Company Street");
            _validationFuncs.Add(() => tbStreet.IsValid());
            tbStreet.MaxLength = 255;
            tbStreet.MaxLengthErrorMessage = Txt(CLASS_NAME, "Street_MaxLength", $"Company Street maximum length is {{0}} characters.", tbStreet.MaxLength);

            lblZipCode.Text = Txt(CLASS_NAME, "ZipCode_Label", "Company Zip Code");
            _validationFuncs.Add(() => tbZipCode.IsValid());
            tbZipCode.MaxLength = 255;
            tbZipCode.MaxLengthErrorMessage = Txt(CLASS_NAME, "ZipCode_MaxLength", $"Company Zip Code maximum length is {{0}} characters.", tbZipCode.MaxLength);

            lblLocation.Text = Txt(CLASS_NAME, "Location_Label", "Company Location");
            _validationFuncs.Add(() => tbLocation.IsValid());
            tbLocation.MaxLength = 255;
            tbLocation.MaxLengthErrorMessage = Txt(CLASS_NAME, "Location_MaxLength", $"Company Location maximum length is {{0}} characters.", tbLocation.MaxLength);

            lblCountry.Text = Txt(CLASS_NAME, "Country_Label", "Company Country");
            _validationFuncs.Add(() => tbCountry.IsValid());
            tbCountry.MaxLength = 255;
            tbCountry.MaxLengthErrorMessage = Txt(CLASS_NAME, "Country_MaxLength", $"Company Country maximum length is {{0}} characters.", tbCountry.MaxLength);

            lblPhone.Text = Txt(CLASS_NAME, "Phone_Label", "Company Phone");
            _validationFuncs.Add(() => tbPhone.IsValid());
            tbPhone.MaxLength = 50;
            tbPhone.MaxLengthErrorMessage = Txt(CLASS_NAME, "Phone_MaxLength", "Company Phone maximum length is {0} characters.", tbPhone.MaxLength);

            lblEmail.Text = Txt(CLASS_NAME, "Email_Label", "Company Email");
            _validationFuncs.Add(() => tbEmail.IsValid(true));
            tbEmail.MaxLength = 50;
            tbEmail.ValueRequiredErrorMessage = Txt(CLASS_NAME, "Email_ValueRequired", "Company Email is required.");
            tbEmail.InvalidFormatErrorMessage = Txt(CLASS_NAME, "Email_InvalidFormat", "Company Email must be a valid email address.");
            tbEmail.MaxLengthErrorMessage = Txt(CLASS_NAME, "Email_MaxLength", "Company Email maximum length is {0} characters.", tbEmail.MaxLength);

            lblWebsite.Text = Txt(CLASS_NAME, "Website_Label", "Company Website");
            _validationFuncs.Add(() => tbWebsite.IsValid());
            tbWebsite.MaxLength = 255;
            tbWebsite.MaxLengthErrorMessage = Txt(CLASS_NAME, "Website_MaxLength", $"Company Website maximum length is {{0}} characters.", tbWebsite.MaxLength);
            
            lblSlogan.Text = Txt(CLASS_NAME, "Slogan_Label", "Company Slogan");
            _validationFuncs.Add(() => tbSlogan.IsValid());
            tbSlogan.MaxLength = 255;
            tbSlogan.MaxLengthErrorMessage = Txt(CLASS_NAME, "Slogan_MaxLength", $"Company Slogan maximum length is {{0}} characters.", tbSlogan.MaxLength);
            
            btnSave.Text = Txt(CLASS_NAME, "Save_Button", "Save");
            btnDiscard.Text = Txt(CLASS_NAME, "Discard_Button", "Discard");

            lblLogo.Text = Txt(CLASS_NAME, "Logo_Label", "Logo");
            btnUpload.Text = Txt(CLASS_NAME, "Upload_Button", "Upload file");
            // Upload starts disabled and is enabled only after a file is chosen in the dialog.
            btnUpload.Enabled = false;

            cbLinkCreatedAfterUploading.Text = Txt(CLASS_NAME, "LinkCreatedAfterUploading_CheckBox", "Create project link after uploading project");
            cbLinkDownloadableAfterUploading.Text = Txt(CLASS_NAME, "LinkDownloadableAfterUploading_CheckBox", "Make link downloadable");
            // Sets the starting visibility. After that, CbLinkCreatedAfterUploading_CheckedChanged
            // keeps it in step.
            cbLinkDownloadableAfterUploading.Visible = cbLinkCreatedAfterUploading.Checked;
        }

        private void ShowDataSavedMessage()
        {
            var caption = Txt(CLASS_NAME, "DataSaved_Caption", "Data saved");
            var message = Txt(CLASS_NAME, "DataSaved_Message", "The company data has been saved successfully.");

            // The loading box is closed before the confirmation is shown.
            LoadingBoxGateway.Close();
            VXMessageBox.Show(this, message, caption, MessageBoxButtons.OK);
        }

        private void ShowLogoUploadedMessage()
        {
            var caption = Txt(CLASS_NAME, "LogoUploaded_Caption", "Company logo uploaded");
            var message = Txt(CLASS_NAME, "LogoUploaded_Message", "The company logo has been uploaded successfully.");

            LoadingBoxGateway.Close();
            VXMessageBox.Show(this, message, caption, MessageBoxButtons.OK);
        }

        private void ShowFileNotExistsMessage()
        {
            var caption = Txt(CLASS_NAME, "LogoFileNotExists_Caption", "Logo file does not exist");
            var message = Txt(CLASS_NAME, "LogoFileNotExists_Message", "The selected company logo file does not exist.");

            VXMessageBox.Show(this, message, caption, MessageBoxButtons.OK);
        }

        private bool DiscardChanges()
        {
            var caption = Txt(CLASS_NAME, "DataDiscardChanges_Caption", "Discard changes?");
            var message = Txt(CLASS_NAME, "DataDiscardChanges_Message", "Discard made changes and load data again?");

            // Only Yes returns true. Closing the dialog any other way keeps the current edits.
            return (VXMessageBox.Show(this, message, caption, MessageBoxButtons.YesNo) == DialogResult.Yes);
        }

        private bool IsValid()
        {
            // All stops at the first check that fails. For example, with an empty name, the Street
            // through Slogan checks are not run on that click.
            return _validationFuncs.All(func => func());
        }
        
        private void btnSave_Click(object sender, EventArgs e)
        {
            if(!IsValid())
            {
                return;
            }

            SaveData();
        }

        /// <summary>
        /// On Yes the model is loaded again and rebound, which replaces any unsaved edits.
        /// </summary>
        private void btnDiscard_Click(object sender, EventArgs e)
        {
            if(!DiscardChanges())
            {
                return;
            }

            LoadData();
        }

        private void btnSelectLogo_Click(object sender, EventArgs e)
        {
            // Set the file dialog to filter for graphics files.
            ofdLogo.Title = Txt(CLASS_NAME, "Logo_OpenFileDialogTitle", "Select Company Logo");
            // With single selection, FileName holds exactly one path.
            ofdLogo.Multiselect = false;
            ofdLogo.CheckFileExists = true;
            // The pipe separates the text shown in the dialog from the pattern list it matches, as
            // the OpenFileDialog filter format requires.
            ofdLogo.Filter = Alt(CLASS_NAME, "Logo_OpenFileDialogFilter", "Image files ({0})|{1}", "*.gif, *.jpg, *.jpeg, *.png", "*.gif;*.jpg;*.jpeg;*.png");
            ofdLogo.FilterIndex = 0;
            // Clearing the name stops the dialog from starting with the previous pick or the
            // designer's default text.
            ofdLogo.FileName = "";

            // If the file dialog is not closed by clicking the OK button, simply return 
            if(ofdLogo.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The read-only path box is filled only here and cleared by SetLogo. Its required
            // check in btnUpload_Click therefore fails until a file has been picked.
            tbLogoFile.Text = ofdLogo.FileName;
            btnUpload.Enabled = true;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Passing true makes an empty path box fail validation.
            if(!tbLogoFile.IsValid(true))
            {
                return;
            }

            // Test that a file was actually selected, if the pathname is an actual file then we can upload
            if(!File.Exists(ofdLogo.FileName))
            {
                ShowFileNotExistsMessage();
                return;
            }

            // The first argument is the file name without its folder. The second is the full path
            // that is actually uploaded.
            UploadLogo(ofdLogo.SafeFileName, ofdLogo.FileName);
        }

        /// <summary>
        /// Shows the downloadable option only while creating a link is checked, whether the user
        /// clicks it or the binding sets it.
        /// </summary>
        private void CbLinkCreatedAfterUploading_CheckedChanged(object sender, EventArgs e)
        {
            cbLinkDownloadableAfterUploading.Visible = cbLinkCreatedAfterUploading.Checked;
        }

        /// <summary>
        /// Disposes the designer component container when called from Dispose, then lets the base
        /// class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their click and CheckedChanged handlers.
        /// Captions set here are placeholders, which SetupControls replaces right after with
        /// translated text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblStreet = new Label();
            this.lblPhone = new Label();
            this.lblEmail = new Label();
            this.lblWebsite = new Label();
            this.tbName = new TextBoxValidate();
            this.tbPhone = new TextBoxValidate();
            this.tbEmail = new TextBoxValidateEmail();
            this.tbWebsite = new TextBoxValidate();
            this.btnDiscard = new Button();
            this.btnSave = new Button();
            this.lblLogo = new Label();
            this.tbLogoFile = new TextBoxValidate();
            this.btnSelectLogo = new Button();
            this.ofdLogo = new OpenFileDialog();
            this.btnUpload = new Button();
            this.pbLogo = new PictureBox();
            this.tbStreet = new TextBoxValidate();
            this.tbZipCode = new TextBoxValidate();
            this.lblZipCode = new Label();
            this.tbLocation = new TextBoxValidate();
            this.lblLocation = new Label();
            this.tbCountry = new TextBoxValidate();
            this.lblCountry = new Label();
            this.tbSlogan = new TextBoxValidate();
            this.lblSlogan = new Label();
            this.cbLinkCreatedAfterUploading = new CheckBox();
            this.cbLinkDownloadableAfterUploading = new CheckBox();
            ((ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(35, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Location = new Point(12, 38);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new Size(35, 13);
            this.lblStreet.TabIndex = 1;
            this.lblStreet.Text = "Street";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new Point(12, 142);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(38, 13);
            this.lblPhone.TabIndex = 2;
            this.lblPhone.Text = "Phone";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(12, 168);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(36, 13);
            this.lblEmail.TabIndex = 3;
            this.lblEmail.Text = "E-Mail";
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.Location = new Point(12, 194);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new Size(46, 13);
            this.lblWebsite.TabIndex = 4;
            this.lblWebsite.Text = "Website";
            // 
            // tbName
            // 
            this.tbName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbName.DisplayErrorIcon = true;
            this.tbName.InvalidFormatErrorMessage = null;
            this.tbName.Location = new Point(220, 12);
            this.tbName.MaxLengthErrorMessage = null;
            this.tbName.MinLength = null;
            this.tbName.MinLengthErrorMessage = null;
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(360, 20);
            this.tbName.TabIndex = 0;
            this.tbName.ValueRequiredErrorMessage = null;
            // 
            // tbPhone
            // 
            this.tbPhone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbPhone.InvalidFormatErrorMessage = null;
            this.tbPhone.Location = new Point(220, 142);
            this.tbPhone.MaxLengthErrorMessage = null;
            this.tbPhone.MinLength = null;
            this.tbPhone.MinLengthErrorMessage = null;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new Size(360, 20);
            this.tbPhone.TabIndex = 5;
            this.tbPhone.ValueRequiredErrorMessage = null;
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbEmail.DisplayErrorIcon = true;
            this.tbEmail.InvalidFormatErrorMessage = null;
            this.tbEmail.Location = new Point(220, 168);
            this.tbEmail.MaxLengthErrorMessage = null;
            this.tbEmail.MinLength = null;
            this.tbEmail.MinLengthErrorMessage = null;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new Size(360, 20);
            this.tbEmail.TabIndex = 6;
            this.tbEmail.ValueRequiredErrorMessage = null;
            // 
            // tbWebsite
            // 
            this.tbWebsite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbWebsite.InvalidFormatErrorMessage = null;
            this.tbWebsite.Location = new Point(220, 194);
            this.tbWebsite.MaxLengthErrorMessage = null;
            this.tbWebsite.MinLength = null;
            this.tbWebsite.MinLengthErrorMessage = null;
            this.tbWebsite.Name = "tbWebsite";
            this.tbWebsite.Size = new Size(360, 20);
            this.tbWebsite.TabIndex = 7;
            this.tbWebsite.ValueRequiredErrorMessage = null;
            // 
            // btnDiscard
            // 
            this.btnDiscard.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDiscard.Location = new Point(505, 274);
            this.btnDiscard.Name = "btnDiscard";
            this.btnDiscard.Size = new Size(75, 23);
            this.btnDiscard.TabIndex = 11;
            this.btnDiscard.Text = "Discard";
            this.btnDiscard.UseVisualStyleBackColor = true;
            this.btnDiscard.Click += new EventHandler(this.btnDiscard_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new Point(424, 274);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lblLogo
            // 
            this.lblLogo.AutoSize = true;
            this.lblLogo.Location = new Point(12, 310);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new Size(31, 13);
            this.lblLogo.TabIndex = 12;
            this.lblLogo.Text = "Logo";
            // 
            // tbLogoFile
            // 
            this.tbLogoFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLogoFile.InvalidFormatErrorMessage = null;
            this.tbLogoFile.Location = new Point(220, 488);
            this.tbLogoFile.MaxLengthErrorMessage = null;
            this.tbLogoFile.MinLength = null;
            this.tbLogoFile.MinLengthErrorMessage = null;
            this.tbLogoFile.Name = "tbLogoFile";
            this.tbLogoFile.ReadOnly = true;
            this.tbLogoFile.Size = new Size(307, 20);
            this.tbLogoFile.TabIndex = 12;
            this.tbLogoFile.ValueRequiredErrorMessage = null;
            // 
            // btnSelectLogo
            // 
            this.btnSelectLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelectLogo.Location = new Point(534, 486);
            this.btnSelectLogo.Margin = new Padding(4);
            this.btnSelectLogo.Name = "btnSelectLogo";
            this.btnSelectLogo.Size = new Size(46, 23);
            this.btnSelectLogo.TabIndex = 13;
            this.btnSelectLogo.Text = "...";
            this.btnSelectLogo.UseVisualStyleBackColor = true;
            this.btnSelectLogo.Click += new EventHandler(this.btnSelectLogo_Click);
            // 
            // ofdLogo
            // 
            this.ofdLogo.FileName = "openFileDialog1";
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUpload.Location = new Point(505, 516);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(75, 23);
            this.btnUpload.TabIndex = 14;
            this.btnUpload.Text = "Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbLogo.Location = new Point(220, 310);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(360, 169);
            this.pbLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbLogo.TabIndex = 59;
            this.pbLogo.TabStop = false;
            // 
            // tbStreet
            // 
            this.tbStreet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbStreet.DisplayErrorIcon = true;
            this.tbStreet.InvalidFormatErrorMessage = null;
            this.tbStreet.Location = new Point(220, 38);
            this.tbStreet.MaxLengthErrorMessage = null;
            this.tbStreet.MinLength = null;
            this.tbStreet.MinLengthErrorMessage = null;
            this.tbStreet.Name = "tbStreet";
            this.tbStreet.Size = new Size(360, 20);
            this.tbStreet.TabIndex = 1;
            this.tbStreet.ValueRequiredErrorMessage = null;
            // 
            // tbZipCode
            // 
            this.tbZipCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbZipCode.DisplayErrorIcon = true;
            this.tbZipCode.InvalidFormatErrorMessage = null;
            this.tbZipCode.Location = new Point(220, 64);
            this.tbZipCode.MaxLengthErrorMessage = null;
            this.tbZipCode.MinLength = null;
            this.tbZipCode.MinLengthErrorMessage = null;
            this.tbZipCode.Name = "tbZipCode";
            this.tbZipCode.Size = new Size(360, 20);
            this.tbZipCode.TabIndex = 2;
            this.tbZipCode.ValueRequiredErrorMessage = null;
            // 
            // lblZipCode
            // 
            this.lblZipCode.AutoSize = true;
            this.lblZipCode.Location = new Point(12, 64);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new Size(49, 13);
            this.lblZipCode.TabIndex = 61;
            this.lblZipCode.Text = "Zip code";
            // 
            // tbLocation
            // 
            this.tbLocation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbLocation.DisplayErrorIcon = true;
            this.tbLocation.InvalidFormatErrorMessage = null;
            this.tbLocation.Location = new Point(220, 90);
            this.tbLocation.MaxLengthErrorMessage = null;
            this.tbLocation.MinLength = null;
            this.tbLocation.MinLengthErrorMessage = null;
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new Size(360, 20);
            this.tbLocation.TabIndex = 3;
            this.tbLocation.ValueRequiredErrorMessage = null;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new Point(12, 90);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new Size(48, 13);
            this.lblLocation.TabIndex = 63;
            this.lblLocation.Text = "Location";
            // 
            // tbCountry
            // 
            this.tbCountry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbCountry.DisplayErrorIcon = true;
            this.tbCountry.InvalidFormatErrorMessage = null;
            this.tbCountry.Location = new Point(220, 116);
            this.tbCountry.MaxLengthErrorMessage = null;
            this.tbCountry.MinLength = null;
            this.tbCountry.MinLengthErrorMessage = null;
            this.tbCountry.Name = "tbCountry";
            this.tbCountry.Size = new Size(360, 20);
            this.tbCountry.TabIndex = 4;
            this.tbCountry.ValueRequiredErrorMessage = null;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new Point(12, 116);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new Size(43, 13);
            this.lblCountry.TabIndex = 65;
            this.lblCountry.Text = "Country";
            // 
            // tbSlogan
            // 
            this.tbSlogan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbSlogan.InvalidFormatErrorMessage = null;
            this.tbSlogan.Location = new Point(220, 220);
            this.tbSlogan.MaxLengthErrorMessage = null;
            this.tbSlogan.MinLength = null;
            this.tbSlogan.MinLengthErrorMessage = null;
            this.tbSlogan.Name = "tbSlogan";
            this.tbSlogan.Size = new Size(360, 20);
            this.tbSlogan.TabIndex = 8;
            this.tbSlogan.ValueRequiredErrorMessage = null;
            // 
            // lblSlogan
            // 
            this.lblSlogan.AutoSize = true;
            this.lblSlogan.Location = new Point(12, 220);
            this.lblSlogan.Name = "lblSlogan";
            this.lblSlogan.Size = new Size(40, 13);
            this.lblSlogan.TabIndex = 67;
            this.lblSlogan.Text = "Slogan";
            // 
            // cbLinkCreatedAfterUploading
            // 
            this.cbLinkCreatedAfterUploading.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbLinkCreatedAfterUploading.AutoSize = false;
            this.cbLinkCreatedAfterUploading.Location = new Point(220, 246);
            this.cbLinkCreatedAfterUploading.Name = "cbLinkCreatedAfterUploading";
            this.cbLinkCreatedAfterUploading.Size = new Size(219, 17);
            this.cbLinkCreatedAfterUploading.TabIndex = 9;
            this.cbLinkCreatedAfterUploading.Text = "Create project link after uploading project";
            this.cbLinkCreatedAfterUploading.UseVisualStyleBackColor = true;
            this.cbLinkCreatedAfterUploading.CheckedChanged += new EventHandler(this.CbLinkCreatedAfterUploading_CheckedChanged);
            // 
            // cbLinkDownloadableAfterUploading
            // 
            this.cbLinkDownloadableAfterUploading.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbLinkDownloadableAfterUploading.AutoSize = false;
            this.cbLinkDownloadableAfterUploading.Location = new Point(220, 266);
            this.cbLinkDownloadableAfterUploading.Name = "cbLinkDownloadableAfterUploading";
            this.cbLinkDownloadableAfterUploading.Size = new Size(200, 17);
            this.cbLinkDownloadableAfterUploading.Text = "Make link downloadable";
            this.cbLinkDownloadableAfterUploading.UseVisualStyleBackColor = true;
            // 
            // WebSettingsCompanyControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbLinkCreatedAfterUploading);
            this.Controls.Add(this.cbLinkDownloadableAfterUploading);
            this.Controls.Add(this.tbSlogan);
            this.Controls.Add(this.lblSlogan);
            this.Controls.Add(this.tbCountry);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.tbLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.tbZipCode);
            this.Controls.Add(this.lblZipCode);
            this.Controls.Add(this.tbStreet);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnSelectLogo);
            this.Controls.Add(this.tbLogoFile);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDiscard);
            this.Controls.Add(this.tbWebsite);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblStreet);
            this.Controls.Add(this.lblName);
            this.Name = "WebSettingsCompanyControl";
            this.Size = new Size(595, 550);
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
