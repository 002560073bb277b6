namespace UnityDBTool
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmSplash
    {
        #region Vars
        private IContainer components;
        private Label lblTitle;
        private ProgressBar ctlProgresBar;
        private Label lblMessageWait;
        private Label lblVersion;
        private PictureBox picLogo;
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
            this.lblTitle = new System.Windows.Forms.Label();
            this.ctlProgresBar = new System.Windows.Forms.ProgressBar();
            this.lblMessageWait = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 67);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(348, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Unity Backup/Restore Utility";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ProgresBar
            //
            this.ctlProgresBar.Location = new System.Drawing.Point(71, 131);
            this.ctlProgresBar.Maximum = 10;
            this.ctlProgresBar.Name = "ctlProgresBar";
            this.ctlProgresBar.Size = new System.Drawing.Size(230, 13);
            this.ctlProgresBar.TabIndex = 1;
            //
            // lblMessageWait
            //
            this.lblMessageWait.Location = new System.Drawing.Point(12, 102);
            this.lblMessageWait.Name = "lblMessageWait";
            this.lblMessageWait.Size = new System.Drawing.Size(348, 13);
            this.lblMessageWait.TabIndex = 2;
            this.lblMessageWait.Text = "Please, wait while the application is loading...";
            this.lblMessageWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblVersion
            //
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(157, 160);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "Version";
            //
            // picLogo
            //
            this.picLogo.Image = global::UnityDBTool.Properties.Resources.logobiorad;
            this.picLogo.Location = new System.Drawing.Point(249, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(111, 40);
            this.picLogo.TabIndex = 4;
            this.picLogo.TabStop = false;
            //
            // frmSplash
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(372, 182);
            this.ControlBox = false;
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblMessageWait);
            this.Controls.Add(this.ctlProgresBar);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmSplash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
