namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    partial class ProjectListEnterprise
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.masterProjectComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.tlbrProjectGroups = new ProjectListEnterpriseControl();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masterProjectComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrProjectGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.masterProjectComboBox);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(2, 27);
            this.ultraExplorerBarContainerControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(351, 72);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            // 
            // masterProjectComboBox
            // 
            appearance1.FontData.BoldAsString = "True";
            this.masterProjectComboBox.Appearance = appearance1;
            this.masterProjectComboBox.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            this.masterProjectComboBox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.masterProjectComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.masterProjectComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appearance2.FontData.BoldAsString = "False";
            this.masterProjectComboBox.ItemAppearance = appearance2;
            this.masterProjectComboBox.Location = new System.Drawing.Point(0, 0);
            this.masterProjectComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.masterProjectComboBox.Name = "masterProjectComboBox";
            this.masterProjectComboBox.Size = new System.Drawing.Size(351, 24);
            this.masterProjectComboBox.TabIndex = 0;
            // 
            // ultraExplorerBar1
            // 
            appearance3.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.ultraExplorerBar1.Appearance = appearance3;
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Top;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarItem1.Text = "New Item";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1});
            ultraExplorerBarGroup1.Key = WorkOrdersGroupName;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 28;
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            ultraExplorerBarGroup1.Text = "Work Orders";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.ultraExplorerBar1.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.True;
            appearance4.FontData.BoldAsString = "True";
            this.ultraExplorerBar1.GroupSettings.AppearancesLarge.ActiveAppearance = appearance4;
            appearance5.FontData.BoldAsString = "True";
            this.ultraExplorerBar1.GroupSettings.AppearancesSmall.ActiveAppearance = appearance5;
            this.ultraExplorerBar1.GroupSettings.BorderStyleItemArea = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraExplorerBar1.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.ultraExplorerBar1.GroupSettings.NavigationPaneCollapsedGroupAreaText = "CCTV inspection projects";
            this.ultraExplorerBar1.GroupSettings.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.ultraExplorerBar1.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.ultraExplorerBar1.GroupSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar1.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.WithinAndAcrossGroups;
            this.ultraExplorerBar1.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.WithinAndAcrossGroups;
            appearance6.FontData.BoldAsString = "True";
            this.ultraExplorerBar1.ItemSettings.AppearancesSmall.ActiveAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance7.BackColor2 = System.Drawing.Color.LightSteelBlue;
            appearance7.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance7.FontData.BoldAsString = "False";
            this.ultraExplorerBar1.ItemSettings.AppearancesSmall.Appearance = appearance7;
            appearance8.FontData.BoldAsString = "True";
            this.ultraExplorerBar1.ItemSettings.AppearancesSmall.CheckedAppearance = appearance8;
            appearance9.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance9.FontData.BoldAsString = "True";
            appearance9.FontData.UnderlineAsString = "True";
            this.ultraExplorerBar1.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance9;
            this.ultraExplorerBar1.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar1.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
            this.ultraExplorerBar1.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Label;
            this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            appearance10.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            this.ultraExplorerBar1.NavigationSplitterAppearance = appearance10;
            this.ultraExplorerBar1.Size = new System.Drawing.Size(355, 60);
            this.ultraExplorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.ultraExplorerBar1.TabIndex = 2;
            // 
            // tlbrProjectGroups
            // 
            this.tlbrProjectGroups.AllowDrop = true;
            this.tlbrProjectGroups.AnimationEnabled = false;
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(175, 196, 222);
            this.tlbrProjectGroups.Appearance = appearance11;
            this.tlbrProjectGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem2.Text = "WO_New";
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem2});
            ultraExplorerBarGroup2.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            ultraExplorerBarGroup2.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup2.ItemSettings.Enabled = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup2.Key = ProcessingGroupName;
            appearance12.BackColor2 = System.Drawing.Color.LightSteelBlue;
            ultraExplorerBarGroup2.Settings.AppearancesSmall.HeaderAppearance = appearance12;
            ultraExplorerBarGroup2.Text = "Processing";
            ultraExplorerBarGroup2.Visible = false;
            ultraExplorerBarItem3.Text = "WO_1";
            ultraExplorerBarItem4.Text = "WO_2";
            ultraExplorerBarItem5.Text = "WO_3";
            ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5});
            ultraExplorerBarGroup3.Key = InProgressGroupName;
            appearance13.BackColor2 = System.Drawing.Color.PaleGreen;
            ultraExplorerBarGroup3.Settings.AppearancesSmall.HeaderAppearance = appearance13;
            ultraExplorerBarGroup3.Text = "In Progress";
            ultraExplorerBarItem6.Text = "WO_4";
            ultraExplorerBarItem7.Text = "WO_5";
            ultraExplorerBarGroup4.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem6,
            ultraExplorerBarItem7});
            ultraExplorerBarGroup4.Key = ToDoGroupName;
            appearance14.BackColor2 = System.Drawing.Color.Gold;
            ultraExplorerBarGroup4.Settings.AppearancesSmall.HeaderAppearance = appearance14;
            ultraExplorerBarGroup4.Text = "To Do";
            ultraExplorerBarItem8.Text = "WO_6";
            ultraExplorerBarItem9.Text = "WO_7";
            ultraExplorerBarGroup5.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem8,
            ultraExplorerBarItem9});
            ultraExplorerBarGroup5.Key = SubmittedGroupName;
            appearance15.BackColor2 = System.Drawing.Color.Silver;
            ultraExplorerBarGroup5.Settings.AppearancesSmall.HeaderAppearance = appearance15;
            ultraExplorerBarGroup5.Text = "Submitted";
            this.tlbrProjectGroups.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5});
            this.tlbrProjectGroups.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.True;
            appearance16.BackColor2 = System.Drawing.Color.White;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.FontData.Name = "Arial";
            appearance16.FontData.SizeInPoints = 9F;
            appearance16.TextHAlignAsString = "Center";
            this.tlbrProjectGroups.GroupSettings.AppearancesSmall.HeaderAppearance = appearance16;
            this.tlbrProjectGroups.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.tlbrProjectGroups.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            this.tlbrProjectGroups.GroupSettings.NavigationPaneCollapsedGroupAreaText = "";
            this.tlbrProjectGroups.GroupSettings.NotificationBadgeSettings.Visibility = Infragistics.Win.Notifications.NotificationBadgeVisibility.Hidden;
            this.tlbrProjectGroups.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrProjectGroups.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImages;
            this.tlbrProjectGroups.ImageSizeSmall = new System.Drawing.Size(0, 0);
            this.tlbrProjectGroups.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.WithinAndAcrossGroups;
            appearance17.FontData.BoldAsString = "True";
            appearance17.FontData.UnderlineAsString = "True";
            this.tlbrProjectGroups.ItemSettings.AppearancesSmall.ActiveAppearance = appearance17;
            appearance18.ForeColor = System.Drawing.Color.Black;
            this.tlbrProjectGroups.ItemSettings.AppearancesSmall.Appearance = appearance18;
            appearance19.FontData.BoldAsString = "True";
            appearance19.FontData.UnderlineAsString = "True";
            this.tlbrProjectGroups.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance19;
            this.tlbrProjectGroups.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.tlbrProjectGroups.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrProjectGroups.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Button;
            this.tlbrProjectGroups.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrProjectGroups.Location = new System.Drawing.Point(0, 60);
            this.tlbrProjectGroups.Margin = new System.Windows.Forms.Padding(4);
            this.tlbrProjectGroups.Margins.Bottom = 0;
            this.tlbrProjectGroups.Margins.Left = 0;
            this.tlbrProjectGroups.Margins.Right = 0;
            this.tlbrProjectGroups.Margins.Top = 0;
            this.tlbrProjectGroups.Name = "tlbrProjectGroups";
            this.tlbrProjectGroups.Size = new System.Drawing.Size(355, 409);
            this.tlbrProjectGroups.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.ExplorerBar;
            this.tlbrProjectGroups.TabIndex = 1;
            this.tlbrProjectGroups.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2010;
            // 
            // ProjectListEnterprise
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlbrProjectGroups);
            this.Controls.Add(this.ultraExplorerBar1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ProjectListEnterprise";
            this.Size = new System.Drawing.Size(355, 469);
            this.Load += new System.EventHandler(this.ProjectListEnterprise_Load);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masterProjectComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlbrProjectGroups)).EndInit();
            this.ResumeLayout(false);
        }

        private ProjectListEnterpriseControl tlbrProjectGroups;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor masterProjectComboBox;
    }
}
