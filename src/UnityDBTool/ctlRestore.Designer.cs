namespace UnityDBTool
{
    partial class ctlRestore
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
            this.cmdRun = new System.Windows.Forms.Button();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.txtDBTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.txtDBDatabase = new System.Windows.Forms.ComboBox();
            this.txtDBPassword = new System.Windows.Forms.TextBox();
            this.lblDBDatabase = new System.Windows.Forms.Label();
            this.lblDBPassword = new System.Windows.Forms.Label();
            this.lblDBLoginName = new System.Windows.Forms.Label();
            this.txtDBLoginName = new System.Windows.Forms.TextBox();
            this.txtDBServer = new System.Windows.Forms.ComboBox();
            this.lblDBServer = new System.Windows.Forms.Label();
            this.txtBKFile = new System.Windows.Forms.TextBox();
            this.lblBKFile = new System.Windows.Forms.Label();
            this.groupDatabase = new System.Windows.Forms.GroupBox();
            this.ctlProgressBar = new System.Windows.Forms.ProgressBar();
            this.lblMessageDetail = new System.Windows.Forms.Label();
            this.btnOpenFileDialog = new System.Windows.Forms.Button();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBTimeout)).BeginInit();
            this.groupDatabase.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdRun
            // 
            this.cmdRun.Enabled = false;
            this.cmdRun.Location = new System.Drawing.Point(20, 312);
            this.cmdRun.Name = "cmdRun";
            this.cmdRun.Size = new System.Drawing.Size(116, 24);
            this.cmdRun.TabIndex = 41;
            this.cmdRun.TabStop = false;
            this.cmdRun.Text = "Execute Restore";
            this.cmdRun.UseVisualStyleBackColor = true;
            this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(292, 236);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(43, 13);
            this.lblMinutes.TabIndex = 40;
            this.lblMinutes.Text = "minutes";
            // 
            // txtDBTimeout
            // 
            this.txtDBTimeout.Location = new System.Drawing.Point(208, 228);
            this.txtDBTimeout.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.txtDBTimeout.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.txtDBTimeout.Name = "txtDBTimeout";
            this.txtDBTimeout.Size = new System.Drawing.Size(78, 20);
            this.txtDBTimeout.TabIndex = 37;
            this.txtDBTimeout.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(17, 228);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(45, 13);
            this.lblTimeout.TabIndex = 39;
            this.lblTimeout.Text = "Timeout";
            // 
            // txtDBDatabase
            // 
            this.txtDBDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtDBDatabase.FormattingEnabled = true;
            this.txtDBDatabase.Location = new System.Drawing.Point(208, 158);
            this.txtDBDatabase.Name = "txtDBDatabase";
            this.txtDBDatabase.Size = new System.Drawing.Size(186, 21);
            this.txtDBDatabase.TabIndex = 36;
            this.txtDBDatabase.SelectedIndexChanged += new System.EventHandler(this.EnableProcessButton);
            this.txtDBDatabase.Click += new System.EventHandler(this.txtDBDatabase_Click);
            // 
            // txtDBPassword
            // 
            this.txtDBPassword.Location = new System.Drawing.Point(208, 86);
            this.txtDBPassword.Name = "txtDBPassword";
            this.txtDBPassword.PasswordChar = '*';
            this.txtDBPassword.Size = new System.Drawing.Size(90, 20);
            this.txtDBPassword.TabIndex = 35;
            this.txtDBPassword.TextChanged += new System.EventHandler(this.txtDBCredentials_TextChanged);
            // 
            // lblDBDatabase
            // 
            this.lblDBDatabase.AutoSize = true;
            this.lblDBDatabase.Location = new System.Drawing.Point(17, 158);
            this.lblDBDatabase.Name = "lblDBDatabase";
            this.lblDBDatabase.Size = new System.Drawing.Size(53, 13);
            this.lblDBDatabase.TabIndex = 34;
            this.lblDBDatabase.Text = "Database";
            // 
            // lblDBPassword
            // 
            this.lblDBPassword.AutoSize = true;
            this.lblDBPassword.Location = new System.Drawing.Point(18, 90);
            this.lblDBPassword.Name = "lblDBPassword";
            this.lblDBPassword.Size = new System.Drawing.Size(53, 13);
            this.lblDBPassword.TabIndex = 33;
            this.lblDBPassword.Text = "Password";
            // 
            // lblDBLoginName
            // 
            this.lblDBLoginName.AutoSize = true;
            this.lblDBLoginName.Location = new System.Drawing.Point(18, 60);
            this.lblDBLoginName.Name = "lblDBLoginName";
            this.lblDBLoginName.Size = new System.Drawing.Size(64, 13);
            this.lblDBLoginName.TabIndex = 32;
            this.lblDBLoginName.Text = "Login Name";
            // 
            // txtDBLoginName
            // 
            this.txtDBLoginName.Location = new System.Drawing.Point(208, 57);
            this.txtDBLoginName.Name = "txtDBLoginName";
            this.txtDBLoginName.Size = new System.Drawing.Size(88, 20);
            this.txtDBLoginName.TabIndex = 31;
            this.txtDBLoginName.TextChanged += new System.EventHandler(this.txtDBCredentials_TextChanged);
            // 
            // txtDBServer
            // 
            this.txtDBServer.FormattingEnabled = true;
            this.txtDBServer.Location = new System.Drawing.Point(208, 30);
            this.txtDBServer.Name = "txtDBServer";
            this.txtDBServer.Size = new System.Drawing.Size(185, 21);
            this.txtDBServer.TabIndex = 30;
            this.txtDBServer.SelectedIndexChanged += new System.EventHandler(this.txtDBServer_SelectedIndexChanged);
            // 
            // lblDBServer
            // 
            this.lblDBServer.AutoSize = true;
            this.lblDBServer.Location = new System.Drawing.Point(18, 33);
            this.lblDBServer.Name = "lblDBServer";
            this.lblDBServer.Size = new System.Drawing.Size(62, 13);
            this.lblDBServer.TabIndex = 29;
            this.lblDBServer.Text = "SQL Server";
            // 
            // txtBKFile
            // 
            this.txtBKFile.Location = new System.Drawing.Point(208, 195);
            this.txtBKFile.Name = "txtBKFile";
            this.txtBKFile.Size = new System.Drawing.Size(147, 20);
            this.txtBKFile.TabIndex = 42;
            this.txtBKFile.TextChanged += new System.EventHandler(this.EnableProcessButton);
            // 
            // lblBKFile
            // 
            this.lblBKFile.AutoSize = true;
            this.lblBKFile.Location = new System.Drawing.Point(18, 195);
            this.lblBKFile.Name = "lblBKFile";
            this.lblBKFile.Size = new System.Drawing.Size(120, 13);
            this.lblBKFile.TabIndex = 43;
            this.lblBKFile.Text = "Backup file to restore";
            // 
            // groupDatabase
            // 
            this.groupDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDatabase.Controls.Add(this.ctlProgressBar);
            this.groupDatabase.Controls.Add(this.lblMessageDetail);
            this.groupDatabase.Controls.Add(this.btnOpenFileDialog);
            this.groupDatabase.Controls.Add(this.lblConnectionStatus);
            this.groupDatabase.Controls.Add(this.lblDBServer);
            this.groupDatabase.Controls.Add(this.txtBKFile);
            this.groupDatabase.Controls.Add(this.txtDBServer);
            this.groupDatabase.Controls.Add(this.lblBKFile);
            this.groupDatabase.Controls.Add(this.cmdRun);
            this.groupDatabase.Controls.Add(this.txtDBLoginName);
            this.groupDatabase.Controls.Add(this.lblDBLoginName);
            this.groupDatabase.Controls.Add(this.lblMinutes);
            this.groupDatabase.Controls.Add(this.lblDBPassword);
            this.groupDatabase.Controls.Add(this.txtDBTimeout);
            this.groupDatabase.Controls.Add(this.lblDBDatabase);
            this.groupDatabase.Controls.Add(this.lblTimeout);
            this.groupDatabase.Controls.Add(this.txtDBPassword);
            this.groupDatabase.Controls.Add(this.txtDBDatabase);
            this.groupDatabase.Location = new System.Drawing.Point(14, 15);
            this.groupDatabase.Name = "groupDatabase";
            this.groupDatabase.Size = new System.Drawing.Size(674, 403);
            this.groupDatabase.TabIndex = 44;
            this.groupDatabase.TabStop = false;
            this.groupDatabase.Text = "Restore Database";
            // 
            // ctlProgressBar
            // 
            this.ctlProgressBar.Location = new System.Drawing.Point(21, 343);
            this.ctlProgressBar.Name = "ctlProgressBar";
            this.ctlProgressBar.Size = new System.Drawing.Size(420, 14);
            this.ctlProgressBar.TabIndex = 49;
            this.ctlProgressBar.Visible = false;
            // 
            // lblMessageDetail
            // 
            this.lblMessageDetail.Location = new System.Drawing.Point(21, 249);
            this.lblMessageDetail.Name = "lblMessageDetail";
            this.lblMessageDetail.Size = new System.Drawing.Size(457, 60);
            this.lblMessageDetail.TabIndex = 48;
            // 
            // btnOpenFileDialog
            // 
            this.btnOpenFileDialog.Location = new System.Drawing.Point(370, 193);
            this.btnOpenFileDialog.Name = "btnOpenFileDialog";
            this.btnOpenFileDialog.Size = new System.Drawing.Size(39, 23);
            this.btnOpenFileDialog.TabIndex = 47;
            this.btnOpenFileDialog.TabStop = false;
            this.btnOpenFileDialog.Text = "...";
            this.btnOpenFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenFileDialog.Click += new System.EventHandler(this.btnOpenFileDialog_Click);
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.ForeColor = System.Drawing.Color.Gray;
            this.lblConnectionStatus.Location = new System.Drawing.Point(205, 109);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(406, 46);
            this.lblConnectionStatus.TabIndex = 41;
            this.lblConnectionStatus.Text = "Database Disconnected";
            this.lblConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupDatabase);
            this.Name = "ctlRestore";
            this.Size = new System.Drawing.Size(704, 434);
            ((System.ComponentModel.ISupportInitialize)(this.txtDBTimeout)).EndInit();
            this.groupDatabase.ResumeLayout(false);
            this.groupDatabase.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cmdRun;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.NumericUpDown txtDBTimeout;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.ComboBox txtDBDatabase;
        private System.Windows.Forms.TextBox txtDBPassword;
        private System.Windows.Forms.Label lblDBDatabase;
        private System.Windows.Forms.Label lblDBPassword;
        private System.Windows.Forms.Label lblDBLoginName;
        private System.Windows.Forms.TextBox txtDBLoginName;
        private System.Windows.Forms.ComboBox txtDBServer;
        private System.Windows.Forms.Label lblDBServer;
        private System.Windows.Forms.TextBox txtBKFile;
        private System.Windows.Forms.Label lblBKFile;
        private System.Windows.Forms.GroupBox groupDatabase;
        private System.Windows.Forms.Button btnOpenFileDialog;
        private System.Windows.Forms.Label lblConnectionStatus;
        private System.Windows.Forms.Label lblMessageDetail;
        private System.Windows.Forms.ProgressBar ctlProgressBar;
    }
}
