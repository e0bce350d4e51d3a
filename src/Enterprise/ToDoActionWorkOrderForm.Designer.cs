namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    partial class ToDoActionWorkOrderForm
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToDoActionWorkOrderForm));
            this.ultraPanelDetails = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanelHeaders = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.lblNodeValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblSecValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblNameValue = new Infragistics.Win.Misc.UltraLabel();
            this.linkWeb = new System.Windows.Forms.LinkLabel();
            this.lblQuestion = new Infragistics.Win.Misc.UltraLabel();
            this.lblNode = new Infragistics.Win.Misc.UltraLabel();
            this.lblSec = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeader = new Infragistics.Win.Misc.UltraLabel();
            this.lblRedownload = new Infragistics.Win.Misc.UltraLabel();
            this.buttonCancel1 = new TORLATIX.Core.UI.ButtonCancel();
            this.buttonOK1 = new TORLATIX.Core.UI.ButtonOK();
            this.ultraPanelDetails.ClientArea.SuspendLayout();
            this.ultraPanelDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelDetails
            // 
            this.ultraPanelDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanelDetails.ClientArea.Controls.Add(this.lblNodeValue);
            this.ultraPanelDetails.ClientArea.Controls.Add(this.lblSecValue);
            this.ultraPanelDetails.ClientArea.Controls.Add(this.lblNameValue);
            this.ultraPanelDetails.ClientArea.Controls.Add(this.linkWeb);
            this.ultraPanelDetails.ClientArea.Controls.Add(this.lblQuestion);
            this.ultraPanelDetails.ClientArea.Controls.Add(this.lblNode);
            this.ultraPanelDetails.ClientArea.Controls.Add(this.lblSec);
            this.ultraPanelDetails.ClientArea.Controls.Add(this.lblName);
            this.ultraPanelDetails.Location = new System.Drawing.Point(13, 58);
            this.ultraPanelDetails.Name = "ultraPanel2";
            this.ultraPanelDetails.Size = new System.Drawing.Size(400, 110);
            this.ultraPanelDetails.TabIndex = 2;
            // 
            // ultraPanelHeaders
            // 
            this.ultraPanelHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanelHeaders.ClientArea.Controls.Add(this.lblHeader);
            this.ultraPanelHeaders.ClientArea.Controls.Add(this.lblRedownload);
            this.ultraPanelHeaders.Location = new System.Drawing.Point(13, 13);
            this.ultraPanelHeaders.Name = "ultraPanelHeaders";
            this.ultraPanelHeaders.Size = new System.Drawing.Size(400, 54);
            this.ultraPanelHeaders.TabIndex = 2;
            // 
            // ultraPanelButtons
            // 
            this.ultraPanelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanelButtons.ClientArea.Controls.Add(this.buttonOK1);
            this.ultraPanelButtons.ClientArea.Controls.Add(this.buttonCancel1);
            this.ultraPanelButtons.Location = new System.Drawing.Point(13, 170);
            this.ultraPanelButtons.Name = "ultraPanelButtons";
            this.ultraPanelButtons.Size = new System.Drawing.Size(400, 51);
            this.ultraPanelButtons.TabIndex = 2;
            // 
            // lblNodeValue
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lblNodeValue.Appearance = appearance1;
            this.lblNodeValue.Location = new System.Drawing.Point(85, 40);
            this.lblNodeValue.Name = "lblNodeValue";
            this.lblNodeValue.Size = new System.Drawing.Size(56, 18);
            this.lblNodeValue.TabIndex = 9;
            // 
            // lblSecValue
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.lblSecValue.Appearance = appearance2;
            this.lblSecValue.Location = new System.Drawing.Point(85, 22);
            this.lblSecValue.Name = "lblSecValue";
            this.lblSecValue.Size = new System.Drawing.Size(56, 18);
            this.lblSecValue.TabIndex = 8;
            // 
            // lblNameValue
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.lblNameValue.Appearance = appearance3;
            this.lblNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNameValue.Location = new System.Drawing.Point(85, 3);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(177, 18);
            this.lblNameValue.TabIndex = 7;
            // 
            // linkWeb
            // 
            this.linkWeb.AutoSize = true;
            this.linkWeb.Location = new System.Drawing.Point(3, 71);
            this.linkWeb.Name = "linkWeb";
            this.linkWeb.Size = new System.Drawing.Size(145, 13);
            this.linkWeb.TabIndex = 6;
            this.linkWeb.TabStop = true;
            this.linkWeb.Text = "view job in enterprise website";
            this.linkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeb_LinkClicked);
            // 
            // lblQuestion
            // 
            this.lblQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.lblQuestion.Appearance = appearance4;
            this.lblQuestion.Location = new System.Drawing.Point(3, 87);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(309, 29);
            this.lblQuestion.TabIndex = 4;
            this.lblQuestion.Text = "Take this job from the To-Do list?";
            // 
            // lblNode
            // 
            appearance5.TextVAlignAsString = "Middle";
            this.lblNode.Appearance = appearance5;
            this.lblNode.Location = new System.Drawing.Point(3, 40);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(70, 18);
            this.lblNode.TabIndex = 3;
            this.lblNode.Text = "Completed nodes:";
            // 
            // lblSec
            // 
            appearance6.TextVAlignAsString = "Middle";
            this.lblSec.Appearance = appearance6;
            this.lblSec.Location = new System.Drawing.Point(3, 22);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(70, 18);
            this.lblSec.TabIndex = 2;
            this.lblSec.Text = "Completed sections:";
            // 
            // lblName
            // 
            appearance7.TextVAlignAsString = "Middle";
            this.lblName.Appearance = appearance7;
            this.lblName.Location = new System.Drawing.Point(3, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(70, 18);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name:";
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeader.Location = new System.Drawing.Point(3, 16);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(399, 30);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Taking a job from To Do downloads it to your PC and marks it as In Progress";
            // 
            // lblRedownload
            // 
            this.lblRedownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRedownload.Location = new System.Drawing.Point(3, 48);
            this.lblRedownload.Name = "lblRedownload";
            this.lblRedownload.Size = new System.Drawing.Size(399, 30);
            this.lblRedownload.TabIndex = 0;
            this.lblRedownload.Visible = false;
            this.lblRedownload.Text = "Downloading the job again will load the Enterprise version of the job. All changes that only exist locally will be lost";
            // 
            // buttonCancel1
            // 
            this.buttonCancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel1.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel1.Image")));
            this.buttonCancel1.Location = new System.Drawing.Point(185, 6);
            this.buttonCancel1.Name = "buttonCancel1";
            this.buttonCancel1.Size = new System.Drawing.Size(100, 45);
            this.buttonCancel1.TabIndex = 4;
            this.buttonCancel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel1.UseVisualStyleBackColor = true;
            // 
            // buttonOK1
            // 
            this.buttonOK1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK1.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK1.Image")));
            this.buttonOK1.Location = new System.Drawing.Point(299, 6);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.Size = new System.Drawing.Size(100, 45);
            this.buttonOK1.TabIndex = 3;
            this.buttonOK1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOK1.UseVisualStyleBackColor = true;
            // 
            // ToDoActionWorkOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 234);
            this.Controls.Add(this.ultraPanelDetails);
            this.Controls.Add(this.ultraPanelHeaders);
            this.Controls.Add(this.ultraPanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(154, 170);
            this.Name = "ToDoActionWorkOrderForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enterprise Job - New Workorder";
            this.Load += new System.EventHandler(this.ToDoActionWorkOrderForm_Load);
            this.ultraPanelDetails.ClientArea.ResumeLayout(false);
            this.ultraPanelDetails.ClientArea.PerformLayout();
            this.ultraPanelDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel ultraPanelDetails;
        private Infragistics.Win.Misc.UltraPanel ultraPanelHeaders;
        private Infragistics.Win.Misc.UltraPanel ultraPanelButtons;
        private Infragistics.Win.Misc.UltraLabel lblNode;
        private Infragistics.Win.Misc.UltraLabel lblSec;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblHeader;
        private Infragistics.Win.Misc.UltraLabel lblRedownload;
        private TORLATIX.Core.UI.ButtonOK buttonOK1;
        private TORLATIX.Core.UI.ButtonCancel buttonCancel1;
        private Infragistics.Win.Misc.UltraLabel lblQuestion;
        private System.Windows.Forms.LinkLabel linkWeb;
        private Infragistics.Win.Misc.UltraLabel lblNameValue;
        private Infragistics.Win.Misc.UltraLabel lblNodeValue;
        private Infragistics.Win.Misc.UltraLabel lblSecValue;
    }
}
