/*
 * A dialog that collects a work order name for a given set of section and node asset ids, then
 * passes them to the enterprise creation manager. On Load it fills the master project combo from
 * the user project repository, preselects the last used master project and locks the combo. It
 * then lists the assets and, outside the designer, defaults the name to the current date. OK
 * checks the name against the project API. If the API proposes a different name, that name is
 * written back into the textbox and the user must press OK again. The static IsOpen flag is set on
 * Load and cleared on FormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;

using TORLATIX.Core;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    public class CreateWorkOrderForm : Form
    {
        private const string CLASS_NAME = "TORLATIX.WinCan.WebIntegration.UI.Enterprise.CreateWorkOrderForm";

        /// <summary>
        /// Shared across all instances, so it only reflects whether some dialog of this type has
        /// loaded and not yet closed.
        /// </summary>
        public static bool IsOpen { get; set; }

        private readonly EnterpriseProjectApiService _enterprsieProjectApi;

        /// <summary>
        /// Only the parameterised constructor sets this. The parameterless one leaves it null, so a
        /// runtime Load needs the other constructor.
        /// </summary>
        private readonly List<string> _sectionAssetIds;

        private readonly List<string> _nodeAssetsIds;

        private IContainer components;
        private UltraListView lstAssets;
        private UltraComboEditor cbxMasterProject;
        private UltraTextEditor txtWorkOrderName;
        private UltraLabel lblMasterProject;
        public TORLATIX.Core.UI.ButtonBase cmdOk;
        public TORLATIX.Core.UI.ButtonBase cmdCancel;
        private UltraLabel lblWorkOrderName;
        private UltraLabel lblAssets;

        /// <summary>
        /// Create form. Call this contructor only if you are in designer mode!
        /// </summary>
        public CreateWorkOrderForm()
        {
            InitializeComponent();
            InitializeTranslations();
            _enterprsieProjectApi =
                new EnterpriseProjectApiService();
        }

        public CreateWorkOrderForm(
            IEnumerable<string> sectionAssetIds,
            IEnumerable<string> nodeAssetIds)
            : this()
        {
            // ToList copies the caller's sequence, so later changes to it do not reach the dialog.
            // A null argument becomes an empty list.
            _sectionAssetIds = sectionAssetIds
                ?.ToList() ?? new List<string>();
            _nodeAssetsIds = nodeAssetIds
                ?.ToList() ?? new List<string>();

        }

        /// <summary>
        /// Initialize translations for controls
        /// </summary> 
        private void InitializeTranslations()
        {
            Text = Translation.Txt(CLASS_NAME, "AddWorkOrder", "Add work order");

            lblAssets.Text = Translation.Txt(CLASS_NAME, "lblAssets", "Selected assets : ");
            lblMasterProject.Text = Translation.Txt(CLASS_NAME, "lblMasterProject", "Master project : ");
            lblWorkOrderName.Text = Translation.Txt(CLASS_NAME, "lblWorkOrderName", "Work order name : ");
        }

        private void CreateWorkOrderForm_Load(object sender, EventArgs e)
        {
            IsOpen = true;

            InitializeMasterProjectComboBox();
            InitializeAssetList();
            if (!DesignMode)
            {
                Icon = VxIconProvider.GetIcon();
                // The format yields the year, month and day joined by underscores. It is only a
                // default and still goes through validation on OK.
                txtWorkOrderName.Text = DateTime.Now.ToString("yyyy_MM_dd");
            }

            Activate();
        }

        private void InitializeMasterProjectComboBox()
        {
            cbxMasterProject.BeginUpdate();
            EnterpriseUserProjectRepository.Execute(ctx =>
                {
                    // Items are added in repository order with the Guid id as the data value. This
                    // keeps the combo indices aligned with MasterProjects, and cmdOk_Click casts
                    // that value back to Guid.
                    ctx.MasterProjects.ForEach(mp => cbxMasterProject.Items.Add(mp.Id, mp.Name));
                    // FindIndex gives -1 when no master project's name matches the last selected
                    // one.
                    cbxMasterProject.SelectedIndex = ctx.MasterProjects.FindIndex(mp => mp.Name == ctx.LastSelectedMasterProject.Name);
                }
            );

            cbxMasterProject.EndUpdate();
            // Disabled so the work order always goes to the preselected master project.
            cbxMasterProject.Enabled = false;
        }

        private void InitializeAssetList()
        {
            lstAssets.BeginUpdate();
            lstAssets.Items.Clear();
            _sectionAssetIds
                .ForEach(s => lstAssets.Items.Add(s, $"{s} (SEC)"));
            _nodeAssetsIds
                .ForEach(n => lstAssets.Items.Add(n, $"{n} (NOD)"));
            lstAssets.EndUpdate();
        }

        /// <summary>
        /// Returns empty for a blank name and otherwise the API's suggestion. If the call throws,
        /// the input is returned unchanged, which ValidateWorkOrderName treats as unique.
        /// </summary>
        private string GetUniqueWorkOrderName(string projectName)
        {
            if (string.IsNullOrWhiteSpace(projectName))
            {
                return string.Empty;
            }

            try
            {
                return _enterprsieProjectApi
                    .GetUniqueWorkOrderName(projectName);
            }
            catch (Exception)
            {
                return projectName;
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (!ValidateWorkOrderName(out string errorMessage))
            {
                VXMessageBox.Show(errorMessage);
                return;
            }

 
            EnterpriseCreationManager.Instance.BeginWorkOrderCreation(
                (Guid)cbxMasterProject.SelectedItem.DataValue,
                txtWorkOrderName.Text,
                new CreateFeatureWrapper()
                {
                    Sections = _sectionAssetIds.ToList(),
                    Nodes = _nodeAssetsIds.ToList()
                }
            );

            // Setting DialogResult closes a modally shown form. An invalid name returns early, so
            // the dialog stays open.
            DialogResult = DialogResult.OK;
        }

        private bool ValidateWorkOrderName(out string errorMessage)
        {
            errorMessage = null;

            var workOrderName = txtWorkOrderName.Text;
            if (string.IsNullOrWhiteSpace(workOrderName))
            {
                errorMessage = Translation.Txt(CLASS_NAME, "noWorkOrderName", "Work order name must not be empty!");
                return false;
            }

            var uniqueWorkOrderName = GetUniqueWorkOrderName(workOrderName);
            // An empty result or one equal to the input counts as unique. For example, typing
            // "Survey" when the API returns "Survey 2" puts "Survey 2" in the textbox and fails.
            // The next OK passes if the API then returns "Survey 2" unchanged.
            if (!string.IsNullOrWhiteSpace(uniqueWorkOrderName) &&
                 uniqueWorkOrderName != workOrderName)
            {
                errorMessage = Translation.Txt(CLASS_NAME, "uniqueWorkOrderName", "Work order with this name already exists!");
                txtWorkOrderName.Text = uniqueWorkOrderName;
                return false;
            }


            return true;
        }

        private void CreateWorkOrderForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The "TEST" item is removed by InitializeAssetList, and the title and
        /// label texts set here are replaced by InitializeTranslations, which the constructor calls
        /// right after.
        /// </summary>
        private void InitializeComponent()
        {
            UltraListViewItem listViewItem1 = new UltraListViewItem("TEST", null, null);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateWorkOrderForm));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            lstAssets = new UltraListView();
            cbxMasterProject = new UltraComboEditor();
            txtWorkOrderName = new UltraTextEditor();
            lblMasterProject = new UltraLabel();
            lblWorkOrderName = new UltraLabel();
            lblAssets = new UltraLabel();
            cmdCancel = new TORLATIX.Core.UI.ButtonBase();
            cmdOk = new TORLATIX.Core.UI.ButtonBase();
            ((ISupportInitialize)lstAssets).BeginInit();
            ((ISupportInitialize)cbxMasterProject).BeginInit();
            ((ISupportInitialize)txtWorkOrderName).BeginInit();
            SuspendLayout();
            // 
            // lstAssets
            // 
            listViewItem1.Key = "1";
            lstAssets.Items.AddRange(new UltraListViewItem[] { listViewItem1 });
            lstAssets.Location = new Point(16, 52);
            lstAssets.MainColumn.Width = 380;
            lstAssets.Margin = new Padding(4);
            lstAssets.Name = "lstAssets";
            lstAssets.Size = new Size(396, 236);
            lstAssets.TabIndex = 0;
            lstAssets.Text = "ultraListView1";
            lstAssets.TextRenderingMode = TextRenderingMode.GDIPlus;
            lstAssets.View = UltraListViewStyle.List;
            lstAssets.ViewSettingsList.ColumnWidth = 380;
            lstAssets.ViewSettingsList.ImageSize = new Size(0, 0);
            lstAssets.ViewSettingsList.MultiColumn = false;
            // 
            // cbxMasterProject
            // 
            cbxMasterProject.DropDownStyle = DropDownStyle.DropDown;
            cbxMasterProject.Location = new Point(599, 56);
            cbxMasterProject.Margin = new Padding(4);
            cbxMasterProject.Name = "cbxMasterProject";
            cbxMasterProject.Size = new Size(222, 24);
            cbxMasterProject.TabIndex = 1;
            // 
            // txtWorkOrderName
            // 
            txtWorkOrderName.Location = new Point(599, 107);
            txtWorkOrderName.Margin = new Padding(4);
            txtWorkOrderName.Name = "txtWorkOrderName";
            txtWorkOrderName.Size = new Size(222, 24);
            txtWorkOrderName.TabIndex = 2;
            // 
            // lblMasterProject
            // 
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            lblMasterProject.Appearance = appearance1;
            lblMasterProject.Location = new Point(420, 52);
            lblMasterProject.Margin = new Padding(4);
            lblMasterProject.Name = "lblMasterProject";
            lblMasterProject.Size = new Size(171, 28);
            lblMasterProject.TabIndex = 3;
            lblMasterProject.Text = "Master project : ";
            // 
            // lblWorkOrderName
            // 
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            lblWorkOrderName.Appearance = appearance2;
            lblWorkOrderName.Location = new Point(420, 106);
            lblWorkOrderName.Margin = new Padding(4);
            lblWorkOrderName.Name = "lblWorkOrderName";
            lblWorkOrderName.Size = new Size(171, 28);
            lblWorkOrderName.TabIndex = 8;
            lblWorkOrderName.Text = "Work order name : ";
            // 
            // lblAssets
            // 
            appearance3.TextVAlignAsString = "Bottom";
            lblAssets.Appearance = appearance3;
            lblAssets.Location = new Point(16, 16);
            lblAssets.Margin = new Padding(4);
            lblAssets.Name = "lblAssets";
            lblAssets.Size = new Size(323, 28);
            lblAssets.TabIndex = 9;
            lblAssets.Text = "Selected assets:";
            // 
            // cmdCancel
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageHAlign = HAlign.Center;
            appearance4.ImageVAlign = VAlign.Middle;
            cmdCancel.Appearance = appearance4;
            cmdCancel.Function = TORLATIX.Core.UI.ButtonBase.FunctionType.Cancel;
            cmdCancel.ImageSize = new Size(32, 32);
            cmdCancel.Location = new Point(529, 234);
            cmdCancel.Margin = new Padding(4);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(133, 54);
            cmdCancel.TabIndex = 7;
            cmdCancel.TooltipText = "Cancel";
            cmdCancel.TooltipTitle = null;
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            // 
            // cmdOk
            // 
            appearance5.Image = resources.GetObject("appearance5.Image");
            appearance5.ImageHAlign = HAlign.Center;
            appearance5.ImageVAlign = VAlign.Middle;
            cmdOk.Appearance = appearance5;
            cmdOk.Function = TORLATIX.Core.UI.ButtonBase.FunctionType.Ok;
            cmdOk.ImageSize = new Size(32, 32);
            cmdOk.Location = new Point(688, 234);
            cmdOk.Margin = new Padding(4);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new Size(133, 54);
            cmdOk.TabIndex = 6;
            cmdOk.TooltipText = "OK/Yes";
            cmdOk.TooltipTitle = null;
            cmdOk.Click += new EventHandler(cmdOk_Click);
            // 
            // CreateWorkOrderForm
            // 
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(854, 304);
            Controls.Add(lblAssets);
            Controls.Add(lblWorkOrderName);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            Controls.Add(lblMasterProject);
            Controls.Add(txtWorkOrderName);
            Controls.Add(cbxMasterProject);
            Controls.Add(lstAssets);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CreateWorkOrderForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "S";
            FormClosed += new FormClosedEventHandler(CreateWorkOrderForm_FormClosed);
            Load += new EventHandler(CreateWorkOrderForm_Load);
            ((ISupportInitialize)lstAssets).EndInit();
            ((ISupportInitialize)cbxMasterProject).EndInit();
            ((ISupportInitialize)txtWorkOrderName).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
