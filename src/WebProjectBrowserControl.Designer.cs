namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    partial class WebProjectBrowserControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebProjectBrowserControl));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(BackKey);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(UpKey);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utNavigation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(BackKey);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(UpKey);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utToolbarPath");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Path");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("PathValue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(BackKey);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(UpKey);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("Path");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("PathValue");
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.utTreeProjectBrowser = new Infragistics.Win.UltraWinTree.UltraTree();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.WebProjectBrowserControl_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.lblActions = new System.Windows.Forms.Label();
            this.lvFileExplorer = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chModificationDate = new System.Windows.Forms.ColumnHeader();
            this.chSize = new System.Windows.Forms.ColumnHeader();
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmProjectBrowserToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utTreeProjectBrowser)).BeginInit();
            this.WebProjectBrowserControl_Fill_Panel.ClientArea.SuspendLayout();
            this.WebProjectBrowserControl_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
            this.ultraExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmProjectBrowserToolbar)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.utTreeProjectBrowser);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(15, 215);
            this.ultraExplorerBarContainerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(186, 250);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            // 
            // utTreeProjectBrowser
            // 
            this.utTreeProjectBrowser.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.utTreeProjectBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utTreeProjectBrowser.HideSelection = false;
            this.utTreeProjectBrowser.ImageList = this.imageList;
            this.utTreeProjectBrowser.Location = new System.Drawing.Point(0, 0);
            this.utTreeProjectBrowser.Name = "utTreeProjectBrowser";
            this.utTreeProjectBrowser.Size = new System.Drawing.Size(186, 250);
            this.utTreeProjectBrowser.TabIndex = 0;
            this.utTreeProjectBrowser.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utTreeProjectBrowser_AfterSelect);
            this.utTreeProjectBrowser.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.utTreeProjectBrowser_BeforeExpand);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            // 
            // WebProjectBrowserControl_Fill_Panel
            // 
            this.WebProjectBrowserControl_Fill_Panel.ClientArea.Controls.Add(this.splitContainer);
            this.WebProjectBrowserControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.WebProjectBrowserControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebProjectBrowserControl_Fill_Panel.Location = new System.Drawing.Point(0, 25);
            this.WebProjectBrowserControl_Fill_Panel.Name = "WebProjectBrowserControl_Fill_Panel";
            this.WebProjectBrowserControl_Fill_Panel.Size = new System.Drawing.Size(700, 475);
            this.WebProjectBrowserControl_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel1.Controls.Add(this.ultraExplorerBar);
            this.splitContainer.Panel1.Controls.Add(this.lblActions);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.lvFileExplorer);
            this.splitContainer.Size = new System.Drawing.Size(700, 475);
            this.splitContainer.SplitterDistance = 233;
            this.splitContainer.TabIndex = 3;
            // 
            // ultraExplorerBar
            // 
            this.ultraExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem1.Key = "downloadItem";
            ultraExplorerBarItem1.Text = "Download file";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1});
            ultraExplorerBarGroup1.Key = "File";
            ultraExplorerBarGroup1.Text = "File Tasks";
            ultraExplorerBarGroup1.Visible = false;
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup2.Key = "Explorer";
            ultraExplorerBarGroup2.Settings.ContainerHeight = 250;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Bottom = 0;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Left = 0;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Right = 0;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Top = 0;
            ultraExplorerBarGroup2.Settings.ItemAreaOuterMargins.Bottom = 0;
            ultraExplorerBarGroup2.Settings.ItemAreaOuterMargins.Left = 0;
            ultraExplorerBarGroup2.Settings.ItemAreaOuterMargins.Right = 0;
            ultraExplorerBarGroup2.Settings.ItemAreaOuterMargins.Top = 0;
            ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            ultraExplorerBarGroup2.Text = "Folders";
            this.ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.ultraExplorerBar.Location = new System.Drawing.Point(0, 23);
            this.ultraExplorerBar.Name = "ultraExplorerBar";
            this.ultraExplorerBar.Size = new System.Drawing.Size(233, 452);
            this.ultraExplorerBar.TabIndex = 2;
            this.ultraExplorerBar.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBar_ItemClick);
            // 
            // lblActions
            // 
            this.lblActions.BackColor = System.Drawing.SystemColors.Control;
            this.lblActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblActions.Location = new System.Drawing.Point(0, 0);
            this.lblActions.Name = "lblActions";
            this.lblActions.Size = new System.Drawing.Size(233, 23);
            this.lblActions.TabIndex = 1;
            this.lblActions.Text = "Actions";
            this.lblActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvFileExplorer
            // 
            this.lvFileExplorer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvFileExplorer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType,
            this.chModificationDate,
            this.chSize});
            this.lvFileExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFileExplorer.Location = new System.Drawing.Point(0, 0);
            this.lvFileExplorer.Name = "lvFileExplorer";
            this.lvFileExplorer.Size = new System.Drawing.Size(463, 475);
            this.lvFileExplorer.SmallImageList = this.imageList;
            this.lvFileExplorer.TabIndex = 2;
            this.lvFileExplorer.UseCompatibleStateImageBehavior = false;
            this.lvFileExplorer.View = System.Windows.Forms.View.Details;
            this.lvFileExplorer.SelectedIndexChanged += new System.EventHandler(this.lvFileExplorer_SelectedIndexChanged);
            this.lvFileExplorer.DoubleClick += new System.EventHandler(this.lvFileExplorer_DoubleClick);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 98;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            // 
            // chModificationDate
            // 
            this.chModificationDate.Text = "Modification date";
            // 
            // chSize
            // 
            this.chSize.Text = "Size";
            // 
            // _WebProjectBrowserControl_Toolbars_Dock_Area_Left
            // 
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Left.Name = "_WebProjectBrowserControl_Toolbars_Dock_Area_Left";
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 475);
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmProjectBrowserToolbar;
            // 
            // utmProjectBrowserToolbar
            // 
            this.utmProjectBrowserToolbar.DesignerFlags = 1;
            this.utmProjectBrowserToolbar.DockWithinContainer = this;
            this.utmProjectBrowserToolbar.MiniToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.utmProjectBrowserToolbar.Office2007UICompatibility = false;
            this.utmProjectBrowserToolbar.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(2328, 308);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(185, 26);
            ultraToolbar1.IsStockToolbar = false;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            ultraToolbar1.Text = "Navigation toolbar";
            ultraToolbar2.DockedColumn = 1;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.FloatingLocation = new System.Drawing.Point(2328, 308);
            ultraToolbar2.FloatingSize = new System.Drawing.Size(243, 24);
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            labelTool2});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Text = "Path toolbar";
            this.utmProjectBrowserToolbar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            appearance18.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.appearance18_Image;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool5.SharedPropsInternal.Caption = "Back to projects";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance20.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.appearance20_Image;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool6.SharedPropsInternal.Caption = UpKey;
            buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            labelTool3.SharedPropsInternal.Caption = "Path:";
            labelTool4.SharedPropsInternal.Caption = "PathValue";
            this.utmProjectBrowserToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            labelTool3,
            labelTool4});
            this.utmProjectBrowserToolbar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utmProjectBrowserToolbar_ToolClick);
            // 
            // _WebProjectBrowserControl_Toolbars_Dock_Area_Right
            // 
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(700, 25);
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Right.Name = "_WebProjectBrowserControl_Toolbars_Dock_Area_Right";
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 475);
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmProjectBrowserToolbar;
            // 
            // _WebProjectBrowserControl_Toolbars_Dock_Area_Top
            // 
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Top.Name = "_WebProjectBrowserControl_Toolbars_Dock_Area_Top";
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(700, 25);
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmProjectBrowserToolbar;
            // 
            // _WebProjectBrowserControl_Toolbars_Dock_Area_Bottom
            // 
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 500);
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom.Name = "_WebProjectBrowserControl_Toolbars_Dock_Area_Bottom";
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(700, 0);
            this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmProjectBrowserToolbar;
            // 
            // WebProjectBrowserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.WebProjectBrowserControl_Fill_Panel);
            this.Controls.Add(this._WebProjectBrowserControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WebProjectBrowserControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WebProjectBrowserControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._WebProjectBrowserControl_Toolbars_Dock_Area_Top);
            this.Name = "WebProjectBrowserControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utTreeProjectBrowser)).EndInit();
            this.WebProjectBrowserControl_Fill_Panel.ClientArea.ResumeLayout(false);
            this.WebProjectBrowserControl_Fill_Panel.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
            this.ultraExplorerBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utmProjectBrowserToolbar)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmProjectBrowserToolbar;
        private Infragistics.Win.Misc.UltraPanel WebProjectBrowserControl_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WebProjectBrowserControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WebProjectBrowserControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WebProjectBrowserControl_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WebProjectBrowserControl_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ListView lvFileExplorer;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chModificationDate;
        private System.Windows.Forms.ColumnHeader chSize;
        private System.Windows.Forms.ImageList imageList;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar;
        private System.Windows.Forms.Label lblActions;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinTree.UltraTree utTreeProjectBrowser;
    }
}
