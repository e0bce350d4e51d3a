/*
 * Shows an image above a sign-in button, docked to the right edge of its host. Clicking either the
 * image or the button raises this control's own Click event, so a host needs one handler for both.
 */
using TORLATIX.Core;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
  public class WebReadyLoginPanel : UserControl
  {
    private const string CLASS_NAME = "TORLATIX.App.WinCan.VX.MainForm";

    private System.ComponentModel.IContainer components;
    private PictureBox pictureBox1;
    private Panel panel1;
    private Button btnWebReady;

    public WebReadyLoginPanel()
    {
      InitializeComponent();
      // Must follow InitializeComponent, which sets the placeholder text "button1".
      btnWebReady.Text = Translation.Txt(CLASS_NAME, "lblRegisterWeb", "Sign in");
    }

    private void InitializeComponent()
    {
      pictureBox1 = new PictureBox();
      panel1 = new Panel();
      btnWebReady = new Button();
      ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
      panel1.SuspendLayout();
      SuspendLayout();
      // 
      // pictureBox1
      // 
      pictureBox1.Image = Properties.Resources.web_ready;
      pictureBox1.Location = new System.Drawing.Point(25, 4);
      pictureBox1.Name = "pictureBox1";
      pictureBox1.Size = new System.Drawing.Size(152, 141);
      pictureBox1.TabIndex = 11;
      pictureBox1.TabStop = false;
      pictureBox1.Click += (s,e) => InvokeOnClick(this, e);
      // 
      // panel1
      // 
      panel1.Controls.Add(btnWebReady);
      panel1.Controls.Add(pictureBox1);
      panel1.Dock = DockStyle.Right;
      panel1.Location = new System.Drawing.Point(838, 0);
      panel1.Name = "panel1";
      panel1.Size = new System.Drawing.Size(200, 193);
      panel1.TabIndex = 13;
      // 
      // btnWebReady
      // 
      btnWebReady.BackColor = System.Drawing.Color.Purple;
      btnWebReady.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      btnWebReady.ForeColor = System.Drawing.Color.White;
      btnWebReady.Location = new System.Drawing.Point(25, 140);
      btnWebReady.Name = "btnWebReady";
      btnWebReady.Size = new System.Drawing.Size(152, 37);
      btnWebReady.TabIndex = 13;
      btnWebReady.Text = "button1";
      btnWebReady.UseVisualStyleBackColor = false;
      btnWebReady.Click += (s,e) => InvokeOnClick(this, e);
      // 
      // WebReadyLoginPanel
      // 
      Controls.Add(panel1);
      components = new System.ComponentModel.Container();
      AutoScaleMode = AutoScaleMode.Font;
      ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
      panel1.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

  }
}
