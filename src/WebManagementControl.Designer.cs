namespace TORLATIX.ValvaRia.WebIntegration.UI
{
  partial class WebManagementControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Infragistics.Win.UltraWinGrid.UltraGrid usersGrid;
    private System.Windows.Forms.BindingSource userInfoBindingSource;
    private Core.UI.ButtonBase buttonDeleteUser;
    private Core.UI.ButtonBase buttonInviteUser;
    private Infragistics.Win.UltraWinGrid.UltraGrid userProjectsGrid;
    private System.Windows.Forms.BindingSource userProjectInfoBindingSource;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UserInfo", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FirstName", -1, null, 76456032, 0, 0);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastName", -1, null, 76456032, 1, 0);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email", -1, null, 76456032, 2, 1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsRegistrationCompleted");
      Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("UserName", 76456032);
      Infragistics.Win.UltraWinGrid.RowLayout rowLayout1 = new Infragistics.Win.UltraWinGrid.RowLayout("UsersGroup");
        Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo1 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "Id", -1, Infragistics.Win.DefaultableBoolean.True);
        Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo2 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "FirstName", -1, Infragistics.Win.DefaultableBoolean.False);
        Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo3 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "LastName", -1, Infragistics.Win.DefaultableBoolean.False);
        Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo4 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "Email", -1, Infragistics.Win.DefaultableBoolean.False);
        Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo5 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "IsRegistrationCompleted", -1, Infragistics.Win.DefaultableBoolean.False);
        Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo6 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "UserName", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UserProjectInfo", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectName");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsAssigned");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectId");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserId");
      this.usersGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.userInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.buttonInviteUser = new TORLATIX.Core.UI.ButtonBase();
      this.buttonDeleteUser = new TORLATIX.Core.UI.ButtonBase();
      this.userProjectsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.userProjectInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.usersGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.userInfoBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.userProjectsGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.userProjectInfoBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // usersGrid
      // 
      this.usersGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      ultraGridColumn4.Header.VisiblePosition = 0;
      ultraGridColumn4.Hidden = true;
      ultraGridColumn1.Width = 123;
      ultraGridColumn2.Width = 140;
      ultraGridColumn3.Width = 263;
      ultraGridColumn7.Header.VisiblePosition = 4;
      ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn7});
      ultraGridGroup1.Header.Caption = "User";
      ultraGridGroup1.Key = "UserName";
      ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
      ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1});
      ultraGridBand1.LevelCount = 2;
      rowLayoutColumnInfo6.LabelSpan = 1;
      rowLayout1.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo1,
            rowLayoutColumnInfo2,
            rowLayoutColumnInfo3,
            rowLayoutColumnInfo4,
            rowLayoutColumnInfo5,
            rowLayoutColumnInfo6});
      rowLayout1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
      ultraGridBand1.RowLayouts.AddRange(new Infragistics.Win.UltraWinGrid.RowLayout[] {
            rowLayout1});
      this.usersGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.usersGrid.Location = new System.Drawing.Point(3, 0);
      this.usersGrid.Name = "usersGrid";
      this.usersGrid.Size = new System.Drawing.Size(305, 411);
      this.usersGrid.TabIndex = 0;
      this.usersGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.usersGrid_InitializeRow);
      this.usersGrid.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.userGrid_ClickCellAction);
      // 
      // buttonInviteUser
      // 
      this.buttonInviteUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonInviteUser.ImageAlign = Infragistics.Win.HAlign.Default;
      this.buttonInviteUser.ImageSize = new System.Drawing.Size(32, 32);
      this.buttonInviteUser.Location = new System.Drawing.Point(176, 417);
      this.buttonInviteUser.Name = "buttonInviteUser";
      this.buttonInviteUser.Size = new System.Drawing.Size(132, 30);
      this.buttonInviteUser.TabIndex = 2;
      this.buttonInviteUser.Text = "Invite user";
      this.buttonInviteUser.TooltipText = "";
      this.buttonInviteUser.TooltipTitle = "";
      this.buttonInviteUser.Click += new System.EventHandler(this.buttonInviteUser_Click);
      // 
      // buttonDeleteUser
      // 
      this.buttonDeleteUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonDeleteUser.ImageAlign = Infragistics.Win.HAlign.Default;
      this.buttonDeleteUser.ImageSize = new System.Drawing.Size(32, 32);
      this.buttonDeleteUser.Location = new System.Drawing.Point(3, 417);
      this.buttonDeleteUser.Name = "buttonDeleteUser";
      this.buttonDeleteUser.Size = new System.Drawing.Size(108, 30);
      this.buttonDeleteUser.TabIndex = 1;
      this.buttonDeleteUser.Text = "Delete User";
      this.buttonDeleteUser.TooltipText = "";
      this.buttonDeleteUser.TooltipTitle = "";
      this.buttonDeleteUser.Click += new System.EventHandler(this.buttonDeleteUser_Click);
      // 
      // userProjectsGrid
      // 
      this.userProjectsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userProjectsGrid.DataSource = this.userProjectInfoBindingSource;
      ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
      ultraGridColumn5.Header.VisiblePosition = 0;
      ultraGridColumn5.Width = 189;
      ultraGridColumn6.Header.VisiblePosition = 1;
      ultraGridColumn8.Header.VisiblePosition = 2;
      ultraGridColumn8.Hidden = true;
      ultraGridColumn9.Header.VisiblePosition = 3;
      ultraGridColumn9.Hidden = true;
      ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn8,
            ultraGridColumn9});
      this.userProjectsGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
      this.userProjectsGrid.Location = new System.Drawing.Point(308, 0);
      this.userProjectsGrid.Name = "userProjectsGrid";
      this.userProjectsGrid.Size = new System.Drawing.Size(306, 411);
      this.userProjectsGrid.TabIndex = 3;
      this.userProjectsGrid.Text = "Projects";
      this.userProjectsGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.IsAssignedChanged);
      // 
      // userProjectInfoBindingSource
      // 
      this.userProjectInfoBindingSource.DataSource = typeof(TORLATIX.ValvaRia.WebIntegration.Model.UserProjectInfo);
      // 
      // WebManagementControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.AutoSize = true;
      this.Controls.Add(this.userProjectsGrid);
      this.Controls.Add(this.buttonInviteUser);
      this.Controls.Add(this.buttonDeleteUser);
      this.Controls.Add(this.usersGrid);
      this.Name = "WebManagementControl";
      this.Size = new System.Drawing.Size(617, 450);
      ((System.ComponentModel.ISupportInitialize)(this.usersGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.userInfoBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.userProjectsGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.userProjectInfoBindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
