namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	partial class WebProjectsOverviewControl
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProjectInfo", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectId");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WebProjectId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectName");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyName");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectFolderName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectHistory");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectDate");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectImportDate");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectUpdateDate");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectLastModifiedDate");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectSize");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiskUsage");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WebDiskUsage");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectDatabaseType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsOnWeb");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsOnVX");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Location");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadStatus");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadStatus");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadingText");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgressStatusText");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadError");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadErrorCustomText");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadError");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgressErrorText");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Progress");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActionLinkButton", 0);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebProjectsOverviewControl));
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BrowseProjectButton", 1);
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeleteProject", 2);
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadProject", 3);
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CheckProjectSize", 4);
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadProject", 5);
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Actions", 19105641);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 19105642);
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			this.ugProjects = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.overviewPageModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.btnLogOut = new Infragistics.Win.Misc.UltraButton();
			this.lblLoggedAs = new Infragistics.Win.Misc.UltraLabel();
			this.upMessages = new Infragistics.Win.Misc.UltraPanel();
			this.lInvalidLicense = new System.Windows.Forms.Label();
			this.usbSpaceUsageBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.upLowSpaceMessage = new Infragistics.Win.Misc.UltraPanel();
			this.lLowSpaceMessage = new System.Windows.Forms.Label();
			this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.filterProjectNameTextBox = new System.Windows.Forms.TextBox();
			this.filterProjectNameLabel = new System.Windows.Forms.Label();
			this.ultraTabStripControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.btnUploadAll = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ugProjects)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.overviewPageModelBindingSource)).BeginInit();
			this.flowLayoutPanel.SuspendLayout();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.upMessages.ClientArea.SuspendLayout();
			this.upMessages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.usbSpaceUsageBar)).BeginInit();
			this.upLowSpaceMessage.ClientArea.SuspendLayout();
			this.upLowSpaceMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControl1)).BeginInit();
			this.ultraTabStripControl1.SuspendLayout();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugProjects
			// 
			this.ugProjects.DataSource = this.overviewPageModelBindingSource;
			this.ugProjects.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance1.TextHAlignAsString = "Center";
			appearance1.TextVAlignAsString = "Middle";
			ultraGridColumn1.CellAppearance = appearance1;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.MaxWidth = 16;
			ultraGridColumn1.MinWidth = 16;
			ultraGridColumn1.RowLayoutColumnInfo.OriginX = 22;
			ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn1.Width = 16;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.RowLayoutColumnInfo.OriginX = 24;
			ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn3.Header.VisiblePosition = 3;
			ultraGridColumn3.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance2.TextHAlignAsString = "Center";
			appearance2.TextVAlignAsString = "Middle";
			ultraGridColumn4.CellAppearance = appearance2;
			ultraGridColumn4.Header.VisiblePosition = 2;
			ultraGridColumn4.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(158, 31);
			ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn4.Width = 184;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance3.TextHAlignAsString = "Center";
			appearance3.TextVAlignAsString = "Middle";
			ultraGridColumn5.CellAppearance = appearance3;
			ultraGridColumn5.Header.VisiblePosition = 11;
			ultraGridColumn5.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(94, 0);
			ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn6.Header.VisiblePosition = 4;
			ultraGridColumn6.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn7.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn7.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			ultraGridColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			appearance4.TextHAlignAsString = "Center";
			appearance4.TextVAlignAsString = "Middle";
			ultraGridColumn7.CellAppearance = appearance4;
			ultraGridColumn7.Header.VisiblePosition = 14;
			ultraGridColumn7.MaxWidth = 48;
			ultraGridColumn7.MinWidth = 48;
			ultraGridColumn7.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn7.RowLayoutColumnInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn7.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridColumn7.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn7.RowLayoutColumnInfo.ParentGroupIndex = 0;
			ultraGridColumn7.RowLayoutColumnInfo.ParentGroupKey = "Actions";
			ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn7.Width = 48;
			ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance5.TextHAlignAsString = "Center";
			appearance5.TextVAlignAsString = "Middle";
			ultraGridColumn8.CellAppearance = appearance5;
			ultraGridColumn8.Header.VisiblePosition = 5;
			ultraGridColumn8.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 31);
			ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn8.Width = 143;
			ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance6.TextHAlignAsString = "Center";
			appearance6.TextVAlignAsString = "Middle";
			ultraGridColumn9.CellAppearance = appearance6;
			ultraGridColumn9.Header.VisiblePosition = 6;
			ultraGridColumn9.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
			ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance7.TextHAlignAsString = "Center";
			appearance7.TextVAlignAsString = "Middle";
			ultraGridColumn10.CellAppearance = appearance7;
			ultraGridColumn10.Header.VisiblePosition = 7;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn10.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
			ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn11.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance8.TextHAlignAsString = "Center";
			appearance8.TextVAlignAsString = "Middle";
			ultraGridColumn11.CellAppearance = appearance8;
			ultraGridColumn11.Header.VisiblePosition = 9;
			ultraGridColumn11.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 31);
			ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn12.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance9.TextHAlignAsString = "Center";
			appearance9.TextVAlignAsString = "Middle";
			ultraGridColumn12.CellAppearance = appearance9;
			ultraGridColumn12.Header.VisiblePosition = 8;
			ultraGridColumn12.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridColumn12.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn12.RowLayoutColumnInfo.ParentGroupIndex = 1;
			ultraGridColumn12.RowLayoutColumnInfo.ParentGroupKey = "NewGroup0";
			ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 31);
			ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn12.Width = 188;
			ultraGridColumn13.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			ultraGridColumn13.Header.VisiblePosition = 10;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn13.RowLayoutColumnInfo.OriginX = 14;
			ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn14.Header.VisiblePosition = 12;
			ultraGridColumn14.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn15.Header.VisiblePosition = 15;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn15.RowLayoutColumnInfo.OriginX = 14;
			ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
			appearance10.TextHAlignAsString = "Center";
			appearance10.TextVAlignAsString = "Middle";
			ultraGridColumn16.CellAppearance = appearance10;
			ultraGridColumn16.Header.VisiblePosition = 13;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn16.RowLayoutColumnInfo.OriginX = 18;
			ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn17.Header.VisiblePosition = 16;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn17.RowLayoutColumnInfo.OriginX = 20;
			ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
			appearance11.TextHAlignAsString = "Center";
			appearance11.TextVAlignAsString = "Middle";
			ultraGridColumn18.CellAppearance = appearance11;
			ultraGridColumn18.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Text;
			ultraGridColumn18.Header.VisiblePosition = 17;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn18.RowLayoutColumnInfo.OriginX = 12;
			ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn19.Header.VisiblePosition = 18;
			ultraGridColumn19.Hidden = true;
			ultraGridColumn20.Header.VisiblePosition = 19;
			ultraGridColumn20.Hidden = true;
			ultraGridColumn21.Header.VisiblePosition = 21;
			ultraGridColumn21.Hidden = true;
			ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance12.TextHAlignAsString = "Center";
			appearance12.TextVAlignAsString = "Middle";
			ultraGridColumn22.CellAppearance = appearance12;
			ultraGridColumn22.Header.VisiblePosition = 20;
			ultraGridColumn22.RowLayoutColumnInfo.OriginX = 22;
			ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
			ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn23.Header.VisiblePosition = 23;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn24.Header.VisiblePosition = 24;
			ultraGridColumn24.RowLayoutColumnInfo.OriginX = 24;
			ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn25.Header.VisiblePosition = 25;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn26.Header.VisiblePosition = 27;
			ultraGridColumn26.Hidden = true;
			appearance13.TextHAlignAsString = "Center";
			appearance13.TextVAlignAsString = "Middle";
			ultraGridColumn27.CellAppearance = appearance13;
			ultraGridColumn27.Header.VisiblePosition = 29;
			ultraGridColumn27.RowLayoutColumnInfo.OriginX = 26;
			ultraGridColumn27.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn27.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn27.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn28.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn28.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			ultraGridColumn28.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			appearance14.TextHAlignAsString = "Center";
			appearance14.TextVAlignAsString = "Middle";
			ultraGridColumn28.CellAppearance = appearance14;
			appearance15.Image = resources.GetObject("appearance15.Image");
			appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance15.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn28.CellButtonAppearance = appearance15;
			ultraGridColumn28.Header.VisiblePosition = 22;
			ultraGridColumn28.MaxWidth = 32;
			ultraGridColumn28.MinWidth = 32;
			ultraGridColumn28.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn28.RowLayoutColumnInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn28.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridColumn28.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn28.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn28.RowLayoutColumnInfo.ParentGroupIndex = 0;
			ultraGridColumn28.RowLayoutColumnInfo.ParentGroupKey = "Actions";
			ultraGridColumn28.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 0);
			ultraGridColumn28.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn28.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn28.Width = 32;
			ultraGridColumn29.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn29.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			ultraGridColumn29.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			appearance16.TextHAlignAsString = "Center";
			appearance16.TextVAlignAsString = "Middle";
			ultraGridColumn29.CellAppearance = appearance16;
			appearance17.Image = resources.GetObject("appearance17.Image");
			appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn29.CellButtonAppearance = appearance17;
			ultraGridColumn29.Header.VisiblePosition = 26;
			ultraGridColumn29.MaxWidth = 32;
			ultraGridColumn29.MinWidth = 32;
			ultraGridColumn29.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn29.RowLayoutColumnInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn29.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridColumn29.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn29.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn29.RowLayoutColumnInfo.ParentGroupIndex = 0;
			ultraGridColumn29.RowLayoutColumnInfo.ParentGroupKey = "Actions";
			ultraGridColumn29.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 0);
			ultraGridColumn29.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn29.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn29.Width = 32;
			ultraGridColumn30.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn30.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			ultraGridColumn30.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			appearance18.TextHAlignAsString = "Center";
			appearance18.TextVAlignAsString = "Middle";
			ultraGridColumn30.CellAppearance = appearance18;
			appearance19.Image = resources.GetObject("appearance19.Image");
			appearance19.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance19.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn30.CellButtonAppearance = appearance19;
			ultraGridColumn30.Header.VisiblePosition = 28;
			ultraGridColumn30.MaxWidth = 32;
			ultraGridColumn30.MinWidth = 32;
			ultraGridColumn30.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn30.RowLayoutColumnInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn30.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridColumn30.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn30.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn30.RowLayoutColumnInfo.ParentGroupIndex = 0;
			ultraGridColumn30.RowLayoutColumnInfo.ParentGroupKey = "Actions";
			ultraGridColumn30.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 0);
			ultraGridColumn30.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn30.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn30.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn30.Width = 32;
			ultraGridColumn31.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn31.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			ultraGridColumn31.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			appearance20.TextHAlignAsString = "Center";
			appearance20.TextVAlignAsString = "Middle";
			ultraGridColumn31.CellAppearance = appearance20;
			appearance21.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance21.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn31.CellButtonAppearance = appearance21;
			ultraGridColumn31.Header.VisiblePosition = 30;
			ultraGridColumn31.MaxWidth = 48;
			ultraGridColumn31.MinWidth = 48;
			ultraGridColumn31.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn31.RowLayoutColumnInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn31.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridColumn31.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn31.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn31.RowLayoutColumnInfo.ParentGroupIndex = 0;
			ultraGridColumn31.RowLayoutColumnInfo.ParentGroupKey = "Actions";
			ultraGridColumn31.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn31.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn31.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn31.Width = 48;
			ultraGridColumn32.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance22.TextHAlignAsString = "Center";
			appearance22.TextVAlignAsString = "Middle";
			ultraGridColumn32.CellAppearance = appearance22;
			ultraGridColumn32.Header.VisiblePosition = 31;
			ultraGridColumn32.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn32.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
			ultraGridColumn32.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn32.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn33.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn33.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			ultraGridColumn33.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			appearance23.TextHAlignAsString = "Center";
			appearance23.TextVAlignAsString = "Middle";
			ultraGridColumn33.CellAppearance = appearance23;
			ultraGridColumn33.Header.VisiblePosition = 32;
			ultraGridColumn33.MaxWidth = 48;
			ultraGridColumn33.MinWidth = 48;
			ultraGridColumn33.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn33.RowLayoutColumnInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridColumn33.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
			ultraGridColumn33.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn33.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn33.RowLayoutColumnInfo.ParentGroupIndex = 0;
			ultraGridColumn33.RowLayoutColumnInfo.ParentGroupKey = "Actions";
			ultraGridColumn33.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn33.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn33.Width = 48;
			ultraGridBand1.Columns.AddRange(new object[] {
			ultraGridColumn1,
			ultraGridColumn2,
			ultraGridColumn3,
			ultraGridColumn4,
			ultraGridColumn5,
			ultraGridColumn6,
			ultraGridColumn7,
			ultraGridColumn8,
			ultraGridColumn9,
			ultraGridColumn10,
			ultraGridColumn11,
			ultraGridColumn12,
			ultraGridColumn13,
			ultraGridColumn14,
			ultraGridColumn15,
			ultraGridColumn16,
			ultraGridColumn17,
			ultraGridColumn18,
			ultraGridColumn19,
			ultraGridColumn20,
			ultraGridColumn21,
			ultraGridColumn22,
			ultraGridColumn23,
			ultraGridColumn24,
			ultraGridColumn25,
			ultraGridColumn26,
			ultraGridColumn27,
			ultraGridColumn28,
			ultraGridColumn29,
			ultraGridColumn30,
			ultraGridColumn31,
			ultraGridColumn32,
			ultraGridColumn33});
			ultraGridGroup1.Key = "Actions";
			ultraGridGroup1.RowLayoutGroupInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridGroup1.RowLayoutGroupInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
			ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
			ultraGridGroup1.RowLayoutGroupInfo.OriginX = 12;
			ultraGridGroup1.RowLayoutGroupInfo.OriginY = 0;
			ultraGridGroup1.RowLayoutGroupInfo.PreferredCellSize = new System.Drawing.Size(32, 32);
			ultraGridGroup1.RowLayoutGroupInfo.SpanX = 12;
			ultraGridGroup1.RowLayoutGroupInfo.SpanY = 3;
			ultraGridGroup2.Hidden = true;
			ultraGridGroup2.Key = "NewGroup0";
			ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
			ultraGridGroup2.RowLayoutGroupInfo.OriginX = 8;
			ultraGridGroup2.RowLayoutGroupInfo.OriginY = 0;
			ultraGridGroup2.RowLayoutGroupInfo.SpanX = 2;
			ultraGridGroup2.RowLayoutGroupInfo.SpanY = 4;
			ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
			ultraGridGroup1,
			ultraGridGroup2});
			ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
			this.ugProjects.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugProjects.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ugProjects.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance24.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ugProjects.DisplayLayout.Override.RowAlternateAppearance = appearance24;
			this.ugProjects.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
			this.ugProjects.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugProjects.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
			this.ugProjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ugProjects.Location = new System.Drawing.Point(0, 0);
			this.ugProjects.Name = "ugProjects";
			this.ugProjects.Size = new System.Drawing.Size(899, 223);
			this.ugProjects.TabIndex = 0;
			this.ugProjects.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugProjects_InitializeLayout);
			this.ugProjects.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
			this.ugProjects.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowUpdate);
			this.ugProjects.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_ClickCellButton);
			this.ugProjects.FilterRow += new Infragistics.Win.UltraWinGrid.FilterRowEventHandler(this.ugProjects_FilterRow);
			// 
			// overviewPageModelBindingSource
			// 
			this.overviewPageModelBindingSource.DataSource = typeof(TORLATIX.ValvaRia.WebIntegration.Model.ProjectInfo);
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.btnLogOut);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblLoggedAs);
			this.ultraPanel1.ClientArea.Controls.Add(this.flowLayoutPanel);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(903, 28);
			this.ultraPanel1.TabIndex = 3;
			// 
			// flowLayoutPanel
			// 
			this.flowLayoutPanel.Location = new System.Drawing.Point(0, 4);
			this.flowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.flowLayoutPanel.AutoSize = true;
			this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
			this.flowLayoutPanel.WrapContents = false;
			this.flowLayoutPanel.Controls.Add(this.filterProjectNameLabel);
			this.flowLayoutPanel.Controls.Add(this.filterProjectNameTextBox);
			// 
			// btnLogOut
			// 
			this.btnLogOut.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnLogOut.Location = new System.Drawing.Point(814, 3);
			this.btnLogOut.Name = "btnLogOut";
			this.btnLogOut.Size = new System.Drawing.Size(75, 23);
			this.btnLogOut.TabIndex = 1;
			this.btnLogOut.Text = "Log out";
			this.btnLogOut.Click += new System.EventHandler(this.btnLogOut_Click);
			this.btnLogOut.Margin = new System.Windows.Forms.Padding(0);
			// 
			// lblLoggedAs
			// 
			this.lblLoggedAs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			appearance25.TextHAlignAsString = "Right";
			this.lblLoggedAs.Appearance = appearance25;
			this.lblLoggedAs.Location = new System.Drawing.Point(499, 8);
			this.lblLoggedAs.Name = "lblLoggedAs";
			this.lblLoggedAs.Size = new System.Drawing.Size(309, 17);
			this.lblLoggedAs.TabIndex = 0;
			this.lblLoggedAs.Text = "Logged As";
			this.lblLoggedAs.Margin = new System.Windows.Forms.Padding(0);
			// 
			// filterProjectNameLabel
			// 
			this.filterProjectNameLabel.Name = "filterProjectNameLabel";
			this.filterProjectNameLabel.AutoSize = true;
			this.filterProjectNameLabel.TabIndex = 0;
			this.filterProjectNameLabel.Text = "Filter by project name:";
			this.filterProjectNameLabel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
			// 
			// filterProjectNameTextBox
			// 
			this.filterProjectNameTextBox.Name = "filterProjectNameTextEditor";
			this.filterProjectNameTextBox.Size = new System.Drawing.Size(150, 20);
			this.filterProjectNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.filterProjectNameTextBox.TabIndex = 2;
			this.filterProjectNameTextBox.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.filterProjectNameTextBox.TextChanged += new System.EventHandler(this.FilterProjectNameTextEditor_TextChanged);
			this.filterProjectNameTextBox.Multiline = false;
			// 
			// upMessages
			// 
			this.upMessages.ClientArea.Controls.Add(this.lInvalidLicense);
			this.upMessages.Dock = System.Windows.Forms.DockStyle.Top;
			this.upMessages.Location = new System.Drawing.Point(0, 28);
			this.upMessages.Name = "upMessages";
			this.upMessages.Size = new System.Drawing.Size(903, 31);
			this.upMessages.TabIndex = 4;
			// 
			// lInvalidLicense
			// 
			this.lInvalidLicense.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lInvalidLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lInvalidLicense.ForeColor = System.Drawing.Color.Red;
			this.lInvalidLicense.Location = new System.Drawing.Point(0, 0);
			this.lInvalidLicense.Name = "lInvalidLicense";
			this.lInvalidLicense.Size = new System.Drawing.Size(903, 33);
			this.lInvalidLicense.TabIndex = 0;
			this.lInvalidLicense.Text = "label1";
			this.lInvalidLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// usbSpaceUsageBar
			// 
			this.usbSpaceUsageBar.Location = new System.Drawing.Point(0, 365);
			this.usbSpaceUsageBar.Name = "usbSpaceUsageBar";
			ultraStatusPanel1.Key = "usageSpaceProgressText";
			ultraStatusPanel1.Text = "23 Bytes / 5GB used";
			ultraStatusPanel1.Width = 150;
			ultraStatusPanel2.Key = "usageSpaceProgressBar";
			ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Progress;
			ultraStatusPanel2.Width = 1000;
			this.usbSpaceUsageBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
			ultraStatusPanel1,
			ultraStatusPanel2});
			this.usbSpaceUsageBar.Size = new System.Drawing.Size(903, 23);
			this.usbSpaceUsageBar.TabIndex = 5;
			this.usbSpaceUsageBar.Text = "ultraStatusBar1";
			// 
			// upLowSpaceMessage
			// 
			this.upLowSpaceMessage.ClientArea.Controls.Add(this.lLowSpaceMessage);
			this.upLowSpaceMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.upLowSpaceMessage.Location = new System.Drawing.Point(0, 59);
			this.upLowSpaceMessage.Name = "upLowSpaceMessage";
			this.upLowSpaceMessage.Size = new System.Drawing.Size(903, 31);
			this.upLowSpaceMessage.TabIndex = 6;
			this.upLowSpaceMessage.Visible = false;
			// 
			// lLowSpaceMessage
			// 
			this.lLowSpaceMessage.AllowDrop = true;
			this.lLowSpaceMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lLowSpaceMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lLowSpaceMessage.ForeColor = System.Drawing.Color.Red;
			this.lLowSpaceMessage.Location = new System.Drawing.Point(0, 0);
			this.lLowSpaceMessage.Name = "lLowSpaceMessage";
			this.lLowSpaceMessage.Size = new System.Drawing.Size(903, 31);
			this.lLowSpaceMessage.TabIndex = 0;
			this.lLowSpaceMessage.Text = "Low Space";
			this.lLowSpaceMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ultraTextEditor1
			// 
			this.ultraTextEditor1.Location = new System.Drawing.Point(119, 184);
			this.ultraTextEditor1.Name = "ultraTextEditor1";
			this.ultraTextEditor1.Size = new System.Drawing.Size(100, 21);
			this.ultraTextEditor1.TabIndex = 1;
			this.ultraTextEditor1.Visible = false;
			// 
			// ultraTabStripControl1
			// 
			this.ultraTabStripControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabStripControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabStripControl1.Location = new System.Drawing.Point(0, 90);
			this.ultraTabStripControl1.Name = "ultraTabStripControl1";
			this.ultraTabStripControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
			this.ugProjects,
			this.btnUploadAll});
			this.ultraTabStripControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabStripControl1.Size = new System.Drawing.Size(903, 275);
			this.ultraTabStripControl1.TabIndex = 1;
			ultraTab1.Key = "VX";
			ultraTab1.Text = "Only VX";
			ultraTab2.Key = "Web";
			ultraTab2.Text = "Only Web";
			ultraTab3.Key = "Both";
			ultraTab3.Text = "On Web and VX";
			this.ultraTabStripControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2,
			ultraTab3});
			this.ultraTabStripControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabStripControl1_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Controls.Add(this.ugProjects);
			this.ultraTabSharedControlsPage1.Controls.Add(this.btnUploadAll);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(899, 249);
			// 
			// btnUploadAll
			// 
			appearance26.BackColor = System.Drawing.Color.White;
			appearance26.BackColor2 = System.Drawing.Color.White;
			appearance26.BorderColor = System.Drawing.Color.Purple;
			this.btnUploadAll.Appearance = appearance26;
			this.btnUploadAll.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnUploadAll.Location = new System.Drawing.Point(0, 223);
			this.btnUploadAll.Name = "btnUploadAll";
			this.btnUploadAll.Size = new System.Drawing.Size(899, 26);
			this.btnUploadAll.TabIndex = 1;
			this.btnUploadAll.Text = "Upload all";
			this.btnUploadAll.Visible = false;
			this.btnUploadAll.Click += new System.EventHandler(this.UploadAllButton_Click);
			// 
			// WebProjectsOverviewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraTabStripControl1);
			this.Controls.Add(this.ultraTextEditor1);
			this.Controls.Add(this.upLowSpaceMessage);
			this.Controls.Add(this.usbSpaceUsageBar);
			this.Controls.Add(this.upMessages);
			this.Controls.Add(this.upMessages);
			this.Controls.Add(this.ultraPanel1);
			this.Name = "WebProjectsOverviewControl";
			this.Size = new System.Drawing.Size(903, 388);
			((System.ComponentModel.ISupportInitialize)(this.ugProjects)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.overviewPageModelBindingSource)).EndInit();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.flowLayoutPanel.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			this.upMessages.ClientArea.ResumeLayout(false);
			this.upMessages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.usbSpaceUsageBar)).EndInit();
			this.upLowSpaceMessage.ClientArea.ResumeLayout(false);
			this.upLowSpaceMessage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControl1)).EndInit();
			this.ultraTabStripControl1.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Infragistics.Win.UltraWinGrid.UltraGrid ugProjects;
		private System.Windows.Forms.BindingSource overviewPageModelBindingSource;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraButton btnLogOut;
		private Infragistics.Win.Misc.UltraLabel lblLoggedAs;
		private Infragistics.Win.Misc.UltraPanel upMessages;
		private System.Windows.Forms.Label filterProjectNameLabel;
		private System.Windows.Forms.TextBox filterProjectNameTextBox;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
		private System.Windows.Forms.Label lInvalidLicense;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar usbSpaceUsageBar;
		private Infragistics.Win.Misc.UltraPanel upLowSpaceMessage;
		private System.Windows.Forms.Label lLowSpaceMessage;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
		private Infragistics.Win.UltraWinTabControl.UltraTabStripControl ultraTabStripControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.Misc.UltraButton btnUploadAll;
	}
}
