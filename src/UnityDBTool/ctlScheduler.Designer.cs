namespace UnityDBTool
{
    partial class ctlScheduler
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlScheduler));
            this.tabPages = new System.Windows.Forms.TabControl();
            this.tabDBConnection = new System.Windows.Forms.TabPage();
            this.lblMessageDetail = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.txtDBTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.txtDBDatabase = new System.Windows.Forms.ComboBox();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.txtDBPassword = new System.Windows.Forms.TextBox();
            this.lblDBDatabase = new System.Windows.Forms.Label();
            this.lblDBPassword = new System.Windows.Forms.Label();
            this.lblDBLoginName = new System.Windows.Forms.Label();
            this.txtDBLoginName = new System.Windows.Forms.TextBox();
            this.txtDBServer = new System.Windows.Forms.ComboBox();
            this.lblDBServer = new System.Windows.Forms.Label();
            this.tabSchedule = new System.Windows.Forms.TabPage();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.txtFrequency = new System.Windows.Forms.ComboBox();
            this.tabTarget = new System.Windows.Forms.TabPage();
            this.btnOpenFileDialogLocal = new System.Windows.Forms.Button();
            this.groupTargetFile = new System.Windows.Forms.GroupBox();
            this.txtBKTagetFilenameExensionFixed = new System.Windows.Forms.Label();
            this.lblBKTagetFilenameFixed = new System.Windows.Forms.Label();
            this.txtBKTagetFilenameFixed = new System.Windows.Forms.TextBox();
            this.lblBKRemoveOlderThan = new System.Windows.Forms.Label();
            this.txtBKRemoveOlderThan = new System.Windows.Forms.NumericUpDown();
            this.txtBKTargetRemove = new System.Windows.Forms.CheckBox();
            this.txtBKTargetFixed = new System.Windows.Forms.RadioButton();
            this.txtBKTargetDynamic = new System.Windows.Forms.RadioButton();
            this.lblBNameFileNote = new System.Windows.Forms.Label();
            this.txtBKCopyFile = new System.Windows.Forms.CheckBox();
            this.groupCredentials = new System.Windows.Forms.GroupBox();
            this.lblBKCredentialDomain = new System.Windows.Forms.Label();
            this.txtBKCredentialDomain = new System.Windows.Forms.TextBox();
            this.txtBKRequiresLogin = new System.Windows.Forms.CheckBox();
            this.lblBKCredentialUserName = new System.Windows.Forms.Label();
            this.txtBKCredentialPassword = new System.Windows.Forms.TextBox();
            this.txtBKCredentialUserName = new System.Windows.Forms.TextBox();
            this.lblBKCredentialPassword = new System.Windows.Forms.Label();
            this.btnOpenFileDialogTarget = new System.Windows.Forms.Button();
            this.lblBKPathTarget = new System.Windows.Forms.Label();
            this.txtBKPathTarget = new System.Windows.Forms.TextBox();
            this.txtBKPathLocal = new System.Windows.Forms.TextBox();
            this.lblLocalPath = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblJobName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtActive = new System.Windows.Forms.CheckBox();
            this.txtScheduleMonthly = new UnityDBTool.ctlScheduleMonthly();
            this.txtScheduleWeekly = new UnityDBTool.ctlScheduleWeekly();
            this.txtScheduleDaily = new UnityDBTool.ctlScheduleDaily();
            this.txtScheduleOneTime = new UnityDBTool.ctlScheduleOneTime();
            this.tabPages.SuspendLayout();
            this.tabDBConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBTimeout)).BeginInit();
            this.tabSchedule.SuspendLayout();
            this.tabTarget.SuspendLayout();
            this.groupTargetFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBKRemoveOlderThan)).BeginInit();
            this.groupCredentials.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPages
            // 
            this.tabPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPages.Controls.Add(this.tabDBConnection);
            this.tabPages.Controls.Add(this.tabSchedule);
            this.tabPages.Controls.Add(this.tabTarget);
            this.tabPages.Location = new System.Drawing.Point(5, 50);
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.Size = new System.Drawing.Size(682, 412);
            this.tabPages.TabIndex = 0;
            // 
            // tabDBConnection
            // 
            this.tabDBConnection.Controls.Add(this.lblMessageDetail);
            this.tabDBConnection.Controls.Add(this.lblMinutes);
            this.tabDBConnection.Controls.Add(this.txtDBTimeout);
            this.tabDBConnection.Controls.Add(this.lblTimeout);
            this.tabDBConnection.Controls.Add(this.txtDBDatabase);
            this.tabDBConnection.Controls.Add(this.lblConnectionStatus);
            this.tabDBConnection.Controls.Add(this.txtDBPassword);
            this.tabDBConnection.Controls.Add(this.lblDBDatabase);
            this.tabDBConnection.Controls.Add(this.lblDBPassword);
            this.tabDBConnection.Controls.Add(this.lblDBLoginName);
            this.tabDBConnection.Controls.Add(this.txtDBLoginName);
            this.tabDBConnection.Controls.Add(this.txtDBServer);
            this.tabDBConnection.Controls.Add(this.lblDBServer);
            this.tabDBConnection.Location = new System.Drawing.Point(4, 22);
            this.tabDBConnection.Name = "tabDBConnection";
            this.tabDBConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabDBConnection.Size = new System.Drawing.Size(674, 386);
            this.tabDBConnection.TabIndex = 1;
            this.tabDBConnection.Text = "Database connection";
            this.tabDBConnection.UseVisualStyleBackColor = true;
            this.tabDBConnection.Click += new System.EventHandler(this.tabDBConnection_Click);
            // 
            // lblMessageDetail
            // 
            this.lblMessageDetail.Location = new System.Drawing.Point(10, 230);
            this.lblMessageDetail.Name = "lblMessageDetail";
            this.lblMessageDetail.Size = new System.Drawing.Size(448, 60);
            this.lblMessageDetail.TabIndex = 16;
            this.lblMessageDetail.Text = resources.GetString("lblMessageDetail.Text");
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(206, 202);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(43, 13);
            this.lblMinutes.TabIndex = 15;
            this.lblMinutes.Text = "minutes";
            // 
            // txtDBTimeout
            // 
            this.txtDBTimeout.Location = new System.Drawing.Point(139, 198);
            this.txtDBTimeout.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.txtDBTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtDBTimeout.Name = "txtDBTimeout";
            this.txtDBTimeout.Size = new System.Drawing.Size(61, 20);
            this.txtDBTimeout.TabIndex = 8;
            this.txtDBTimeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtDBTimeout.ValueChanged += new System.EventHandler(this.txtDBTimeout_ValueChanged);
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(7, 200);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(45, 13);
            this.lblTimeout.TabIndex = 14;
            this.lblTimeout.Text = "Timeout";
            // 
            // txtDBDatabase
            // 
            this.txtDBDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtDBDatabase.FormattingEnabled = true;
            this.txtDBDatabase.Location = new System.Drawing.Point(139, 159);
            this.txtDBDatabase.Name = "txtDBDatabase";
            this.txtDBDatabase.Size = new System.Drawing.Size(186, 21);
            this.txtDBDatabase.TabIndex = 7;
            this.txtDBDatabase.SelectedIndexChanged += new System.EventHandler(this.txtDBDatabase_SelectedIndexChanged);
            this.txtDBDatabase.Click += new System.EventHandler(this.txtDBDatabase_Click);
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.ForeColor = System.Drawing.Color.Gray;
            this.lblConnectionStatus.Location = new System.Drawing.Point(139, 109);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(349, 47);
            this.lblConnectionStatus.TabIndex = 11;
            this.lblConnectionStatus.Text = "Database Disconnected";
            this.lblConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDBPassword
            // 
            this.txtDBPassword.Location = new System.Drawing.Point(138, 86);
            this.txtDBPassword.Name = "txtDBPassword";
            this.txtDBPassword.PasswordChar = '*';
            this.txtDBPassword.Size = new System.Drawing.Size(90, 20);
            this.txtDBPassword.TabIndex = 6;
            this.txtDBPassword.TextChanged += new System.EventHandler(this.txtDBPassword_TextChanged);
            // 
            // lblDBDatabase
            // 
            this.lblDBDatabase.AutoSize = true;
            this.lblDBDatabase.Location = new System.Drawing.Point(7, 158);
            this.lblDBDatabase.Name = "lblDBDatabase";
            this.lblDBDatabase.Size = new System.Drawing.Size(53, 13);
            this.lblDBDatabase.TabIndex = 5;
            this.lblDBDatabase.Text = "Database";
            // 
            // lblDBPassword
            // 
            this.lblDBPassword.AutoSize = true;
            this.lblDBPassword.Location = new System.Drawing.Point(7, 90);
            this.lblDBPassword.Name = "lblDBPassword";
            this.lblDBPassword.Size = new System.Drawing.Size(53, 13);
            this.lblDBPassword.TabIndex = 4;
            this.lblDBPassword.Text = "Password";
            // 
            // lblDBLoginName
            // 
            this.lblDBLoginName.AutoSize = true;
            this.lblDBLoginName.Location = new System.Drawing.Point(7, 60);
            this.lblDBLoginName.Name = "lblDBLoginName";
            this.lblDBLoginName.Size = new System.Drawing.Size(64, 13);
            this.lblDBLoginName.TabIndex = 3;
            this.lblDBLoginName.Text = "Login Name";
            // 
            // txtDBLoginName
            // 
            this.txtDBLoginName.Location = new System.Drawing.Point(139, 60);
            this.txtDBLoginName.Name = "txtDBLoginName";
            this.txtDBLoginName.Size = new System.Drawing.Size(88, 20);
            this.txtDBLoginName.TabIndex = 2;
            this.txtDBLoginName.TextChanged += new System.EventHandler(this.txtDBLoginName_TextChanged);
            // 
            // txtDBServer
            // 
            this.txtDBServer.FormattingEnabled = true;
            this.txtDBServer.Location = new System.Drawing.Point(139, 33);
            this.txtDBServer.Name = "txtDBServer";
            this.txtDBServer.Size = new System.Drawing.Size(185, 21);
            this.txtDBServer.TabIndex = 1;
            this.txtDBServer.SelectedIndexChanged += new System.EventHandler(this.txtDBServer_SelectedIndexChanged);
            this.txtDBServer.TextChanged += new System.EventHandler(this.txtDBServer_TextChanged);
            // 
            // lblDBServer
            // 
            this.lblDBServer.AutoSize = true;
            this.lblDBServer.Location = new System.Drawing.Point(7, 33);
            this.lblDBServer.Name = "lblDBServer";
            this.lblDBServer.Size = new System.Drawing.Size(62, 13);
            this.lblDBServer.TabIndex = 0;
            this.lblDBServer.Text = "SQL Server";
            // 
            // tabSchedule
            // 
            this.tabSchedule.Controls.Add(this.txtScheduleMonthly);
            this.tabSchedule.Controls.Add(this.txtScheduleWeekly);
            this.tabSchedule.Controls.Add(this.txtScheduleDaily);
            this.tabSchedule.Controls.Add(this.txtScheduleOneTime);
            this.tabSchedule.Controls.Add(this.lblFrequency);
            this.tabSchedule.Controls.Add(this.txtFrequency);
            this.tabSchedule.Location = new System.Drawing.Point(4, 22);
            this.tabSchedule.Name = "tabSchedule";
            this.tabSchedule.Padding = new System.Windows.Forms.Padding(3);
            this.tabSchedule.Size = new System.Drawing.Size(674, 386);
            this.tabSchedule.TabIndex = 0;
            this.tabSchedule.Text = "Backup";
            this.tabSchedule.UseVisualStyleBackColor = true;
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(6, 17);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(57, 13);
            this.lblFrequency.TabIndex = 1;
            this.lblFrequency.Text = "Frequency";
            // 
            // txtFrequency
            // 
            this.txtFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtFrequency.FormattingEnabled = true;
            this.txtFrequency.Location = new System.Drawing.Point(81, 17);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(150, 21);
            this.txtFrequency.TabIndex = 0;
            this.txtFrequency.SelectedValueChanged += new System.EventHandler(this.txtFrequency_SelectedValueChanged);
            // 
            // tabTarget
            // 
            this.tabTarget.Controls.Add(this.btnOpenFileDialogLocal);
            this.tabTarget.Controls.Add(this.groupTargetFile);
            this.tabTarget.Controls.Add(this.txtBKCopyFile);
            this.tabTarget.Controls.Add(this.groupCredentials);
            this.tabTarget.Controls.Add(this.btnOpenFileDialogTarget);
            this.tabTarget.Controls.Add(this.lblBKPathTarget);
            this.tabTarget.Controls.Add(this.txtBKPathTarget);
            this.tabTarget.Controls.Add(this.txtBKPathLocal);
            this.tabTarget.Controls.Add(this.lblLocalPath);
            this.tabTarget.Location = new System.Drawing.Point(4, 22);
            this.tabTarget.Name = "tabTarget";
            this.tabTarget.Padding = new System.Windows.Forms.Padding(3);
            this.tabTarget.Size = new System.Drawing.Size(674, 386);
            this.tabTarget.TabIndex = 3;
            this.tabTarget.Text = "Backup folder";
            this.tabTarget.UseVisualStyleBackColor = true;
            // 
            // btnOpenFileDialogLocal
            // 
            this.btnOpenFileDialogLocal.Location = new System.Drawing.Point(450, 15);
            this.btnOpenFileDialogLocal.Name = "btnOpenFileDialogLocal";
            this.btnOpenFileDialogLocal.Size = new System.Drawing.Size(39, 23);
            this.btnOpenFileDialogLocal.TabIndex = 26;
            this.btnOpenFileDialogLocal.TabStop = false;
            this.btnOpenFileDialogLocal.Text = "...";
            this.btnOpenFileDialogLocal.UseVisualStyleBackColor = true;
            this.btnOpenFileDialogLocal.Click += new System.EventHandler(this.btnOpenFileDialogLocal_Click);
            // 
            // groupTargetFile
            // 
            this.groupTargetFile.Controls.Add(this.txtBKTagetFilenameExensionFixed);
            this.groupTargetFile.Controls.Add(this.lblBKTagetFilenameFixed);
            this.groupTargetFile.Controls.Add(this.txtBKTagetFilenameFixed);
            this.groupTargetFile.Controls.Add(this.lblBKRemoveOlderThan);
            this.groupTargetFile.Controls.Add(this.txtBKRemoveOlderThan);
            this.groupTargetFile.Controls.Add(this.txtBKTargetRemove);
            this.groupTargetFile.Controls.Add(this.txtBKTargetFixed);
            this.groupTargetFile.Controls.Add(this.txtBKTargetDynamic);
            this.groupTargetFile.Controls.Add(this.lblBNameFileNote);
            this.groupTargetFile.Location = new System.Drawing.Point(18, 200);
            this.groupTargetFile.Name = "groupTargetFile";
            this.groupTargetFile.Size = new System.Drawing.Size(439, 136);
            this.groupTargetFile.TabIndex = 25;
            this.groupTargetFile.TabStop = false;
            this.groupTargetFile.Text = "Target file name";
            // 
            // txtBKTagetFilenameExensionFixed
            // 
            this.txtBKTagetFilenameExensionFixed.AutoSize = true;
            this.txtBKTagetFilenameExensionFixed.Enabled = false;
            this.txtBKTagetFilenameExensionFixed.Location = new System.Drawing.Point(385, 107);
            this.txtBKTagetFilenameExensionFixed.Name = "txtBKTagetFilenameExensionFixed";
            this.txtBKTagetFilenameExensionFixed.Size = new System.Drawing.Size(28, 13);
            this.txtBKTagetFilenameExensionFixed.TabIndex = 18;
            this.txtBKTagetFilenameExensionFixed.Text = ".bak";
            // 
            // lblBKTagetFilenameFixed
            // 
            this.lblBKTagetFilenameFixed.Location = new System.Drawing.Point(127, 106);
            this.lblBKTagetFilenameFixed.Name = "lblBKTagetFilenameFixed";
            this.lblBKTagetFilenameFixed.Size = new System.Drawing.Size(126, 13);
            this.lblBKTagetFilenameFixed.TabIndex = 17;
            this.lblBKTagetFilenameFixed.Text = "File name :";
            this.lblBKTagetFilenameFixed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBKTagetFilenameFixed
            // 
            this.txtBKTagetFilenameFixed.Enabled = false;
            this.txtBKTagetFilenameFixed.Location = new System.Drawing.Point(259, 103);
            this.txtBKTagetFilenameFixed.Name = "txtBKTagetFilenameFixed";
            this.txtBKTagetFilenameFixed.Size = new System.Drawing.Size(124, 20);
            this.txtBKTagetFilenameFixed.TabIndex = 16;
            this.txtBKTagetFilenameFixed.TextChanged += new System.EventHandler(this.txtBKTagetFilenameFixed_TextChanged);
            // 
            // lblBKRemoveOlderThan
            // 
            this.lblBKRemoveOlderThan.AutoSize = true;
            this.lblBKRemoveOlderThan.Enabled = false;
            this.lblBKRemoveOlderThan.Location = new System.Drawing.Point(374, 39);
            this.lblBKRemoveOlderThan.Name = "lblBKRemoveOlderThan";
            this.lblBKRemoveOlderThan.Size = new System.Drawing.Size(29, 13);
            this.lblBKRemoveOlderThan.TabIndex = 15;
            this.lblBKRemoveOlderThan.Text = "days";
            // 
            // txtBKRemoveOlderThan
            // 
            this.txtBKRemoveOlderThan.Enabled = false;
            this.txtBKRemoveOlderThan.Location = new System.Drawing.Point(324, 35);
            this.txtBKRemoveOlderThan.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txtBKRemoveOlderThan.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtBKRemoveOlderThan.Name = "txtBKRemoveOlderThan";
            this.txtBKRemoveOlderThan.Size = new System.Drawing.Size(44, 20);
            this.txtBKRemoveOlderThan.TabIndex = 14;
            this.txtBKRemoveOlderThan.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtBKRemoveOlderThan.ValueChanged += new System.EventHandler(this.txtBKRemoveOlderThan_ValueChanged);
            // 
            // txtBKTargetRemove
            // 
            this.txtBKTargetRemove.AutoSize = true;
            this.txtBKTargetRemove.Location = new System.Drawing.Point(130, 38);
            this.txtBKTargetRemove.Name = "txtBKTargetRemove";
            this.txtBKTargetRemove.Size = new System.Drawing.Size(137, 17);
            this.txtBKTargetRemove.TabIndex = 13;
            this.txtBKTargetRemove.Text = "Remove files older than";
            this.txtBKTargetRemove.UseVisualStyleBackColor = true;
            this.txtBKTargetRemove.CheckedChanged += new System.EventHandler(this.txtBKTargetRemove_CheckedChanged);
            // 
            // txtBKTargetFixed
            // 
            this.txtBKTargetFixed.AutoSize = true;
            this.txtBKTargetFixed.Location = new System.Drawing.Point(29, 104);
            this.txtBKTargetFixed.Name = "txtBKTargetFixed";
            this.txtBKTargetFixed.Size = new System.Drawing.Size(50, 17);
            this.txtBKTargetFixed.TabIndex = 1;
            this.txtBKTargetFixed.Text = "Fixed";
            this.txtBKTargetFixed.UseVisualStyleBackColor = true;
            this.txtBKTargetFixed.CheckedChanged += new System.EventHandler(this.txtBKTargetFixed_CheckedChanged);
            // 
            // txtBKTargetDynamic
            // 
            this.txtBKTargetDynamic.AutoSize = true;
            this.txtBKTargetDynamic.Checked = true;
            this.txtBKTargetDynamic.Location = new System.Drawing.Point(29, 38);
            this.txtBKTargetDynamic.Name = "txtBKTargetDynamic";
            this.txtBKTargetDynamic.Size = new System.Drawing.Size(66, 17);
            this.txtBKTargetDynamic.TabIndex = 0;
            this.txtBKTargetDynamic.TabStop = true;
            this.txtBKTargetDynamic.Text = "Dynamic";
            this.txtBKTargetDynamic.UseVisualStyleBackColor = true;
            this.txtBKTargetDynamic.CheckedChanged += new System.EventHandler(this.txtBKTargetDynamic_CheckedChanged);
            // 
            // lblBNameFileNote
            // 
            this.lblBNameFileNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBNameFileNote.Location = new System.Drawing.Point(46, 60);
            this.lblBNameFileNote.Name = "lblBNameFileNote";
            this.lblBNameFileNote.Size = new System.Drawing.Size(374, 32);
            this.lblBNameFileNote.TabIndex = 12;
            this.lblBNameFileNote.Text = "File Name: [DatabaseName]_YYYYDDMMHHMMSS.bak (Year, month, Day, hour, minutes, seconds)";
            // 
            // txtBKCopyFile
            // 
            this.txtBKCopyFile.AutoSize = true;
            this.txtBKCopyFile.Location = new System.Drawing.Point(239, 45);
            this.txtBKCopyFile.Name = "txtBKCopyFile";
            this.txtBKCopyFile.Size = new System.Drawing.Size(178, 17);
            this.txtBKCopyFile.TabIndex = 1;
            this.txtBKCopyFile.Text = "Move File after backup process ";
            this.txtBKCopyFile.UseVisualStyleBackColor = true;
            this.txtBKCopyFile.CheckedChanged += new System.EventHandler(this.txtBKCopyFile_CheckedChanged);
            // 
            // groupCredentials
            // 
            this.groupCredentials.Controls.Add(this.lblBKCredentialDomain);
            this.groupCredentials.Controls.Add(this.txtBKCredentialDomain);
            this.groupCredentials.Controls.Add(this.txtBKRequiresLogin);
            this.groupCredentials.Controls.Add(this.lblBKCredentialUserName);
            this.groupCredentials.Controls.Add(this.txtBKCredentialPassword);
            this.groupCredentials.Controls.Add(this.txtBKCredentialUserName);
            this.groupCredentials.Controls.Add(this.lblBKCredentialPassword);
            this.groupCredentials.Enabled = false;
            this.groupCredentials.Location = new System.Drawing.Point(18, 101);
            this.groupCredentials.Name = "groupCredentials";
            this.groupCredentials.Size = new System.Drawing.Size(439, 92);
            this.groupCredentials.TabIndex = 24;
            this.groupCredentials.TabStop = false;
            this.groupCredentials.Text = "Network credentials";
            // 
            // lblBKCredentialDomain
            // 
            this.lblBKCredentialDomain.Enabled = false;
            this.lblBKCredentialDomain.Location = new System.Drawing.Point(221, 16);
            this.lblBKCredentialDomain.Name = "lblBKCredentialDomain";
            this.lblBKCredentialDomain.Size = new System.Drawing.Size(97, 13);
            this.lblBKCredentialDomain.TabIndex = 24;
            this.lblBKCredentialDomain.Text = "Domain name";
            this.lblBKCredentialDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBKCredentialDomain
            // 
            this.txtBKCredentialDomain.Enabled = false;
            this.txtBKCredentialDomain.Location = new System.Drawing.Point(324, 14);
            this.txtBKCredentialDomain.Name = "txtBKCredentialDomain";
            this.txtBKCredentialDomain.Size = new System.Drawing.Size(88, 20);
            this.txtBKCredentialDomain.TabIndex = 5;
            this.txtBKCredentialDomain.TextChanged += new System.EventHandler(this.txtBKCredentialDomain_TextChanged);
            // 
            // txtBKRequiresLogin
            // 
            this.txtBKRequiresLogin.AutoSize = true;
            this.txtBKRequiresLogin.Location = new System.Drawing.Point(29, 19);
            this.txtBKRequiresLogin.Name = "txtBKRequiresLogin";
            this.txtBKRequiresLogin.Size = new System.Drawing.Size(93, 17);
            this.txtBKRequiresLogin.TabIndex = 4;
            this.txtBKRequiresLogin.Text = "Requires login";
            this.txtBKRequiresLogin.UseVisualStyleBackColor = true;
            this.txtBKRequiresLogin.CheckedChanged += new System.EventHandler(this.txtBKRequiresLogin_CheckedChanged);
            // 
            // lblBKCredentialUserName
            // 
            this.lblBKCredentialUserName.Enabled = false;
            this.lblBKCredentialUserName.Location = new System.Drawing.Point(221, 42);
            this.lblBKCredentialUserName.Name = "lblBKCredentialUserName";
            this.lblBKCredentialUserName.Size = new System.Drawing.Size(97, 13);
            this.lblBKCredentialUserName.TabIndex = 21;
            this.lblBKCredentialUserName.Text = "User name";
            this.lblBKCredentialUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBKCredentialPassword
            // 
            this.txtBKCredentialPassword.Enabled = false;
            this.txtBKCredentialPassword.Location = new System.Drawing.Point(324, 66);
            this.txtBKCredentialPassword.Name = "txtBKCredentialPassword";
            this.txtBKCredentialPassword.PasswordChar = '*';
            this.txtBKCredentialPassword.Size = new System.Drawing.Size(88, 20);
            this.txtBKCredentialPassword.TabIndex = 7;
            this.txtBKCredentialPassword.TextChanged += new System.EventHandler(this.txtBKCredentialPassword_TextChanged);
            // 
            // txtBKCredentialUserName
            // 
            this.txtBKCredentialUserName.Enabled = false;
            this.txtBKCredentialUserName.Location = new System.Drawing.Point(324, 40);
            this.txtBKCredentialUserName.Name = "txtBKCredentialUserName";
            this.txtBKCredentialUserName.Size = new System.Drawing.Size(88, 20);
            this.txtBKCredentialUserName.TabIndex = 6;
            this.txtBKCredentialUserName.TextChanged += new System.EventHandler(this.txtBKCredentialUserName_TextChanged);
            // 
            // lblBKCredentialPassword
            // 
            this.lblBKCredentialPassword.Enabled = false;
            this.lblBKCredentialPassword.Location = new System.Drawing.Point(221, 68);
            this.lblBKCredentialPassword.Name = "lblBKCredentialPassword";
            this.lblBKCredentialPassword.Size = new System.Drawing.Size(96, 13);
            this.lblBKCredentialPassword.TabIndex = 22;
            this.lblBKCredentialPassword.Text = "Password";
            this.lblBKCredentialPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOpenFileDialogTarget
            // 
            this.btnOpenFileDialogTarget.Enabled = false;
            this.btnOpenFileDialogTarget.Location = new System.Drawing.Point(450, 71);
            this.btnOpenFileDialogTarget.Name = "btnOpenFileDialogTarget";
            this.btnOpenFileDialogTarget.Size = new System.Drawing.Size(39, 23);
            this.btnOpenFileDialogTarget.TabIndex = 19;
            this.btnOpenFileDialogTarget.TabStop = false;
            this.btnOpenFileDialogTarget.Text = "...";
            this.btnOpenFileDialogTarget.UseVisualStyleBackColor = true;
            this.btnOpenFileDialogTarget.Click += new System.EventHandler(this.btnOpenFileDialogTarget_Click);
            // 
            // lblBKPathTarget
            // 
            this.lblBKPathTarget.AutoSize = true;
            this.lblBKPathTarget.Enabled = false;
            this.lblBKPathTarget.Location = new System.Drawing.Point(16, 76);
            this.lblBKPathTarget.Name = "lblBKPathTarget";
            this.lblBKPathTarget.Size = new System.Drawing.Size(155, 13);
            this.lblBKPathTarget.TabIndex = 17;
            this.lblBKPathTarget.Text = "Folder To Move the backup file";
            // 
            // txtBKPathTarget
            // 
            this.txtBKPathTarget.Enabled = false;
            this.txtBKPathTarget.Location = new System.Drawing.Point(239, 73);
            this.txtBKPathTarget.Name = "txtBKPathTarget";
            this.txtBKPathTarget.Size = new System.Drawing.Size(205, 20);
            this.txtBKPathTarget.TabIndex = 3;
            this.txtBKPathTarget.TextChanged += new System.EventHandler(this.txtBKPathTarget_TextChanged);
            // 
            // txtBKPathLocal
            // 
            this.txtBKPathLocal.Location = new System.Drawing.Point(239, 15);
            this.txtBKPathLocal.Name = "txtBKPathLocal";
            this.txtBKPathLocal.Size = new System.Drawing.Size(205, 20);
            this.txtBKPathLocal.TabIndex = 0;
            this.txtBKPathLocal.TextChanged += new System.EventHandler(this.txtBKPathLocal_TextChanged);
            // 
            // lblLocalPath
            // 
            this.lblLocalPath.AutoSize = true;
            this.lblLocalPath.Location = new System.Drawing.Point(15, 18);
            this.lblLocalPath.Name = "lblLocalPath";
            this.lblLocalPath.Size = new System.Drawing.Size(140, 13);
            this.lblLocalPath.TabIndex = 15;
            this.lblLocalPath.Text = "Local full path of backup file";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(612, 468);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(118, 13);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(235, 20);
            this.txtTitle.TabIndex = 2;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // lblJobName
            // 
            this.lblJobName.AutoSize = true;
            this.lblJobName.Location = new System.Drawing.Point(7, 16);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Size = new System.Drawing.Size(53, 13);
            this.lblJobName.TabIndex = 4;
            this.lblJobName.Text = "Job name";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(531, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtActive
            // 
            this.txtActive.AutoSize = true;
            this.txtActive.Location = new System.Drawing.Point(357, 15);
            this.txtActive.Name = "txtActive";
            this.txtActive.Size = new System.Drawing.Size(65, 17);
            this.txtActive.TabIndex = 6;
            this.txtActive.Text = "Enabled";
            this.txtActive.UseVisualStyleBackColor = true;
            this.txtActive.CheckedChanged += new System.EventHandler(this.txtActive_CheckedChanged);
            // 
            // txtScheduleMonthly
            // 
            this.txtScheduleMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScheduleMonthly.EndBoundary = new System.DateTime(2011, 6, 21, 0, 0, 0, 0);
            this.txtScheduleMonthly.EndingAt = new System.DateTime(2011, 6, 21, 16, 46, 54, 0);
            this.txtScheduleMonthly.HasEndBoundary = true;
            this.txtScheduleMonthly.Location = new System.Drawing.Point(12, 50);
            this.txtScheduleMonthly.Name = "txtScheduleMonthly";
            this.txtScheduleMonthly.OccursDay = 1;
            this.txtScheduleMonthly.OccursEveryCounter = 1;
            this.txtScheduleMonthly.OccursEveryUnits = clsSchedules.Units.Hour;
            this.txtScheduleMonthly.OccursOnce = true;
            this.txtScheduleMonthly.OccursOnceAtTime = new System.DateTime(2011, 6, 21, 16, 46, 54, 0);
            this.txtScheduleMonthly.Size = new System.Drawing.Size(651, 322);
            this.txtScheduleMonthly.StartBoundary = new System.DateTime(2011, 6, 21, 0, 0, 0, 0);
            this.txtScheduleMonthly.StartingAt = new System.DateTime(2011, 6, 21, 16, 46, 54, 0);
            this.txtScheduleMonthly.TabIndex = 5;
            this.txtScheduleMonthly.ValueChanged += new System.EventHandler(this.txtScheduleMonthly_ValueChanged);
            // 
            // txtScheduleWeekly
            // 
            this.txtScheduleWeekly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScheduleWeekly.EndBoundary = new System.DateTime(2011, 6, 21, 0, 0, 0, 0);
            this.txtScheduleWeekly.EndingAt = new System.DateTime(2011, 6, 21, 15, 46, 51, 0);
            this.txtScheduleWeekly.HasEndBoundary = true;
            this.txtScheduleWeekly.Location = new System.Drawing.Point(12, 50);
            this.txtScheduleWeekly.Name = "txtScheduleWeekly";
            this.txtScheduleWeekly.OccursEveryCounter = 1;
            this.txtScheduleWeekly.OccursEveryUnits = clsSchedules.Units.Hour;
            this.txtScheduleWeekly.OccursOnce = true;
            this.txtScheduleWeekly.OccursOnceAtTime = new System.DateTime(2011, 6, 21, 15, 46, 51, 0);
            this.txtScheduleWeekly.Size = new System.Drawing.Size(651, 322);
            this.txtScheduleWeekly.StartBoundary = new System.DateTime(2011, 6, 21, 0, 0, 0, 0);
            this.txtScheduleWeekly.StartingAt = new System.DateTime(2011, 6, 21, 15, 46, 51, 0);
            this.txtScheduleWeekly.TabIndex = 4;
            this.txtScheduleWeekly.WeekDays = "       ";
            this.txtScheduleWeekly.ValueChanged += new System.EventHandler(this.txtScheduleWeekly_ValueChanged);
            // 
            // txtScheduleDaily
            // 
            this.txtScheduleDaily.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScheduleDaily.EndBoundary = new System.DateTime(2011, 5, 26, 0, 0, 0, 0);
            this.txtScheduleDaily.EndingAt = new System.DateTime(2011, 5, 26, 9, 17, 49, 0);
            this.txtScheduleDaily.HasEndBoundary = true;
            this.txtScheduleDaily.Location = new System.Drawing.Point(12, 50);
            this.txtScheduleDaily.Name = "txtScheduleDaily";
            this.txtScheduleDaily.OccursEveryCounter = 1;
            this.txtScheduleDaily.OccursEveryUnits = clsSchedules.Units.Hour;
            this.txtScheduleDaily.OccursOnce = true;
            this.txtScheduleDaily.OccursOnceAtTime = new System.DateTime(2011, 5, 26, 9, 17, 50, 0);
            this.txtScheduleDaily.RecurEvery = 1;
            this.txtScheduleDaily.Size = new System.Drawing.Size(651, 322);
            this.txtScheduleDaily.StartBoundary = new System.DateTime(2011, 5, 26, 0, 0, 0, 0);
            this.txtScheduleDaily.StartingAt = new System.DateTime(2011, 5, 26, 9, 17, 49, 0);
            this.txtScheduleDaily.TabIndex = 3;
            this.txtScheduleDaily.ValueChanged += new System.EventHandler(this.txtScheduleDaily_ValueChanged);
            // 
            // txtScheduleOneTime
            // 
            this.txtScheduleOneTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScheduleOneTime.BackColor = System.Drawing.Color.Transparent;
            this.txtScheduleOneTime.Location = new System.Drawing.Point(12, 50);
            this.txtScheduleOneTime.Name = "txtScheduleOneTime";
            this.txtScheduleOneTime.Size = new System.Drawing.Size(651, 322);
            this.txtScheduleOneTime.StartBoundary = new System.DateTime(2011, 5, 25, 10, 44, 47, 0);
            this.txtScheduleOneTime.TabIndex = 2;
            this.txtScheduleOneTime.Visible = false;
            this.txtScheduleOneTime.ValueChanged += new System.EventHandler(this.txtScheduleOneTime_ValueChanged);
            // 
            // ctlScheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtActive);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblJobName);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tabPages);
            this.Name = "ctlScheduler";
            this.Size = new System.Drawing.Size(693, 502);
            this.tabPages.ResumeLayout(false);
            this.tabDBConnection.ResumeLayout(false);
            this.tabDBConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBTimeout)).EndInit();
            this.tabSchedule.ResumeLayout(false);
            this.tabSchedule.PerformLayout();
            this.tabTarget.ResumeLayout(false);
            this.tabTarget.PerformLayout();
            this.groupTargetFile.ResumeLayout(false);
            this.groupTargetFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBKRemoveOlderThan)).EndInit();
            this.groupCredentials.ResumeLayout(false);
            this.groupCredentials.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabPages;
        private System.Windows.Forms.TabPage tabSchedule;
        private System.Windows.Forms.TabPage tabDBConnection;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TextBox txtDBPassword;
        private System.Windows.Forms.Label lblDBDatabase;
        private System.Windows.Forms.Label lblDBPassword;
        private System.Windows.Forms.Label lblDBLoginName;
        private System.Windows.Forms.TextBox txtDBLoginName;
        private System.Windows.Forms.ComboBox txtDBServer;
        private System.Windows.Forms.Label lblDBServer;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.ComboBox txtFrequency;
        private ctlScheduleOneTime txtScheduleOneTime;
        private ctlScheduleDaily txtScheduleDaily;
        private ctlScheduleWeekly txtScheduleWeekly;
        private ctlScheduleMonthly txtScheduleMonthly;
        private System.Windows.Forms.Label lblJobName;
        private System.Windows.Forms.Label lblConnectionStatus;
        private System.Windows.Forms.ComboBox txtDBDatabase;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox txtActive;
        private System.Windows.Forms.TabPage tabTarget;
        private System.Windows.Forms.Label lblBNameFileNote;
        private System.Windows.Forms.Label lblLocalPath;
        private System.Windows.Forms.Button btnOpenFileDialogTarget;
        private System.Windows.Forms.Label lblBKPathTarget;
        private System.Windows.Forms.TextBox txtBKPathTarget;
        private System.Windows.Forms.TextBox txtBKPathLocal;
        private System.Windows.Forms.GroupBox groupCredentials;
        private System.Windows.Forms.Label lblBKCredentialUserName;
        private System.Windows.Forms.TextBox txtBKCredentialPassword;
        private System.Windows.Forms.TextBox txtBKCredentialUserName;
        private System.Windows.Forms.Label lblBKCredentialPassword;
        private System.Windows.Forms.CheckBox txtBKRequiresLogin;
        private System.Windows.Forms.CheckBox txtBKCopyFile;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.NumericUpDown txtDBTimeout;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblBKCredentialDomain;
        private System.Windows.Forms.TextBox txtBKCredentialDomain;
        private System.Windows.Forms.GroupBox groupTargetFile;
        private System.Windows.Forms.RadioButton txtBKTargetFixed;
        private System.Windows.Forms.RadioButton txtBKTargetDynamic;
        private System.Windows.Forms.Label lblBKRemoveOlderThan;
        private System.Windows.Forms.NumericUpDown txtBKRemoveOlderThan;
        private System.Windows.Forms.CheckBox txtBKTargetRemove;
        private System.Windows.Forms.Label lblBKTagetFilenameFixed;
        private System.Windows.Forms.TextBox txtBKTagetFilenameFixed;
        private System.Windows.Forms.Button btnOpenFileDialogLocal;
        private System.Windows.Forms.Label txtBKTagetFilenameExensionFixed;
        private System.Windows.Forms.Label lblMessageDetail;
    }
}
