namespace UnityDBTool
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnAddSchedule = new System.Windows.Forms.Button();
            this.txtListSchedules = new System.Windows.Forms.ListBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabBackup = new System.Windows.Forms.TabPage();
            this.lblBackupDescription = new System.Windows.Forms.Label();
            this.ctlBackup1 = new UnityDBTool.ctlBackup();
            this.tabBackupScheduler = new System.Windows.Forms.TabPage();
            this.lblSchedulerDescription = new System.Windows.Forms.Label();
            this.txtScheduler = new UnityDBTool.ctlScheduler();
            this.tabRestore = new System.Windows.Forms.TabPage();
            this.lblRestoreDescription = new System.Windows.Forms.Label();
            this.ctlRestore1 = new UnityDBTool.ctlRestore();
            this.tabActivity = new System.Windows.Forms.TabPage();
            this.tabLog = new System.Windows.Forms.TabControl();
            this.tabLogBackup = new System.Windows.Forms.TabPage();
            this.cmdLogBackupClear = new System.Windows.Forms.Button();
            this.cmdLogBackupPurge = new System.Windows.Forms.Button();
            this.cmdCopyBackupLogTo = new System.Windows.Forms.Button();
            this.txtLogBackup = new System.Windows.Forms.TextBox();
            this.cmdLogBackupRefresh = new System.Windows.Forms.Button();
            this.tabLogScheduler = new System.Windows.Forms.TabPage();
            this.cmdLogSchedulerClear = new System.Windows.Forms.Button();
            this.lblJob = new System.Windows.Forms.Label();
            this.txtJobs = new System.Windows.Forms.ComboBox();
            this.cmdLogSchedulerPurge = new System.Windows.Forms.Button();
            this.cmdCopySchedulerLogTo = new System.Windows.Forms.Button();
            this.txtLogScheduler = new System.Windows.Forms.TextBox();
            this.cmdLogSchedulerRefresh = new System.Windows.Forms.Button();
            this.tabLogRestore = new System.Windows.Forms.TabPage();
            this.cmdLogRestoreClear = new System.Windows.Forms.Button();
            this.cmdLogRestorePurge = new System.Windows.Forms.Button();
            this.cmdCopyRestoreLogTo = new System.Windows.Forms.Button();
            this.txtLogRestore = new System.Windows.Forms.TextBox();
            this.cmdLogRestoreRefresh = new System.Windows.Forms.Button();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.ctlNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.ctlContextMenuSysTry = new System.Windows.Forms.ContextMenu();
            this.tabMain.SuspendLayout();
            this.tabBackup.SuspendLayout();
            this.tabBackupScheduler.SuspendLayout();
            this.tabRestore.SuspendLayout();
            this.tabActivity.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.tabLogBackup.SuspendLayout();
            this.tabLogScheduler.SuspendLayout();
            this.tabLogRestore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(13, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(148, 20);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Backup / Restore";
            // 
            // btnAddSchedule
            // 
            this.btnAddSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddSchedule.Location = new System.Drawing.Point(93, 505);
            this.btnAddSchedule.Name = "btnAddSchedule";
            this.btnAddSchedule.Size = new System.Drawing.Size(85, 23);
            this.btnAddSchedule.TabIndex = 3;
            this.btnAddSchedule.Text = "Add new Job";
            this.btnAddSchedule.UseVisualStyleBackColor = true;
            this.btnAddSchedule.Click += new System.EventHandler(this.btnAddSchedule_Click);
            // 
            // txtListSchedules
            // 
            this.txtListSchedules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtListSchedules.FormattingEnabled = true;
            this.txtListSchedules.Location = new System.Drawing.Point(3, 45);
            this.txtListSchedules.Name = "txtListSchedules";
            this.txtListSchedules.Size = new System.Drawing.Size(175, 433);
            this.txtListSchedules.TabIndex = 4;
            this.txtListSchedules.SelectedIndexChanged += new System.EventHandler(this.txtListSchedules_SelectedIndexChanged_1);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemove.Location = new System.Drawing.Point(6, 505);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(85, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "Remove Job";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabBackup);
            this.tabMain.Controls.Add(this.tabBackupScheduler);
            this.tabMain.Controls.Add(this.tabRestore);
            this.tabMain.Controls.Add(this.tabActivity);
            this.tabMain.Location = new System.Drawing.Point(12, 35);
            this.tabMain.Multiline = true;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(718, 565);
            this.tabMain.TabIndex = 7;
            this.tabMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabMain_Selected);
            // 
            // tabBackup
            // 
            this.tabBackup.BackColor = System.Drawing.Color.White;
            this.tabBackup.Controls.Add(this.lblBackupDescription);
            this.tabBackup.Controls.Add(this.ctlBackup1);
            this.tabBackup.Location = new System.Drawing.Point(4, 22);
            this.tabBackup.Name = "tabBackup";
            this.tabBackup.Padding = new System.Windows.Forms.Padding(3);
            this.tabBackup.Size = new System.Drawing.Size(710, 539);
            this.tabBackup.TabIndex = 1;
            this.tabBackup.Text = "Backup";
            // 
            // lblBackupDescription
            // 
            this.lblBackupDescription.Location = new System.Drawing.Point(20, 10);
            this.lblBackupDescription.Name = "lblBackupDescription";
            this.lblBackupDescription.Size = new System.Drawing.Size(683, 35);
            this.lblBackupDescription.TabIndex = 7;
            this.lblBackupDescription.Text = "The Manual Backup function will allow you to create a Back-up of your database fo" +
    "r a one-time event. Please use the scheduler to create reoccurring backups.";
            // 
            // ctlBackup1
            // 
            this.ctlBackup1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBackup1.BackColor = System.Drawing.Color.White;
            this.ctlBackup1.Location = new System.Drawing.Point(3, 40);
            this.ctlBackup1.Name = "ctlBackup1";
            this.ctlBackup1.Size = new System.Drawing.Size(706, 499);
            this.ctlBackup1.TabIndex = 0;
            // 
            // tabBackupScheduler
            // 
            this.tabBackupScheduler.BackColor = System.Drawing.Color.White;
            this.tabBackupScheduler.Controls.Add(this.lblSchedulerDescription);
            this.tabBackupScheduler.Controls.Add(this.txtListSchedules);
            this.tabBackupScheduler.Controls.Add(this.btnRemove);
            this.tabBackupScheduler.Controls.Add(this.btnAddSchedule);
            this.tabBackupScheduler.Controls.Add(this.txtScheduler);
            this.tabBackupScheduler.Location = new System.Drawing.Point(4, 22);
            this.tabBackupScheduler.Name = "tabBackupScheduler";
            this.tabBackupScheduler.Padding = new System.Windows.Forms.Padding(3);
            this.tabBackupScheduler.Size = new System.Drawing.Size(710, 539);
            this.tabBackupScheduler.TabIndex = 0;
            this.tabBackupScheduler.Text = "Backup Scheduler";
            // 
            // lblSchedulerDescription
            // 
            this.lblSchedulerDescription.Location = new System.Drawing.Point(20, 10);
            this.lblSchedulerDescription.Name = "lblSchedulerDescription";
            this.lblSchedulerDescription.Size = new System.Drawing.Size(683, 27);
            this.lblSchedulerDescription.TabIndex = 6;
            this.lblSchedulerDescription.Text = "The Scheduled Backup function will allow you to make reoccurring backups on a dai" +
    "ly, weekly or monthly schedule with a backup which will override [Fixed] or crea" +
    "te multiple instances [Dynamic].";
            // 
            // txtScheduler
            // 
            this.txtScheduler.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScheduler.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScheduler.Location = new System.Drawing.Point(184, 45);
            this.txtScheduler.Name = "txtScheduler";
            this.txtScheduler.Size = new System.Drawing.Size(519, 484);
            this.txtScheduler.TabIndex = 1;
            // 
            // tabRestore
            // 
            this.tabRestore.BackColor = System.Drawing.Color.White;
            this.tabRestore.Controls.Add(this.lblRestoreDescription);
            this.tabRestore.Controls.Add(this.ctlRestore1);
            this.tabRestore.Location = new System.Drawing.Point(4, 22);
            this.tabRestore.Name = "tabRestore";
            this.tabRestore.Size = new System.Drawing.Size(710, 539);
            this.tabRestore.TabIndex = 2;
            this.tabRestore.Text = "Restore";
            // 
            // lblRestoreDescription
            // 
            this.lblRestoreDescription.Location = new System.Drawing.Point(20, 10);
            this.lblRestoreDescription.Name = "lblRestoreDescription";
            this.lblRestoreDescription.Size = new System.Drawing.Size(679, 35);
            this.lblRestoreDescription.TabIndex = 8;
            this.lblRestoreDescription.Text = "The Restore function will allow you to restore the database to a previous state f" +
    "rom a backup file.";
            // 
            // ctlRestore1
            // 
            this.ctlRestore1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlRestore1.BackColor = System.Drawing.Color.Transparent;
            this.ctlRestore1.Location = new System.Drawing.Point(3, 40);
            this.ctlRestore1.Name = "ctlRestore1";
            this.ctlRestore1.Size = new System.Drawing.Size(704, 495);
            this.ctlRestore1.TabIndex = 0;
            // 
            // tabActivity
            // 
            this.tabActivity.Controls.Add(this.tabLog);
            this.tabActivity.Location = new System.Drawing.Point(4, 22);
            this.tabActivity.Name = "tabActivity";
            this.tabActivity.Padding = new System.Windows.Forms.Padding(3);
            this.tabActivity.Size = new System.Drawing.Size(710, 539);
            this.tabActivity.TabIndex = 3;
            this.tabActivity.Text = "Activity Log";
            this.tabActivity.UseVisualStyleBackColor = true;
            // 
            // tabLog
            // 
            this.tabLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabLog.Controls.Add(this.tabLogBackup);
            this.tabLog.Controls.Add(this.tabLogScheduler);
            this.tabLog.Controls.Add(this.tabLogRestore);
            this.tabLog.Location = new System.Drawing.Point(1, 5);
            this.tabLog.Name = "tabLog";
            this.tabLog.SelectedIndex = 0;
            this.tabLog.Size = new System.Drawing.Size(709, 534);
            this.tabLog.TabIndex = 13;
            // 
            // tabLogBackup
            // 
            this.tabLogBackup.Controls.Add(this.cmdLogBackupClear);
            this.tabLogBackup.Controls.Add(this.cmdLogBackupPurge);
            this.tabLogBackup.Controls.Add(this.cmdCopyBackupLogTo);
            this.tabLogBackup.Controls.Add(this.txtLogBackup);
            this.tabLogBackup.Controls.Add(this.cmdLogBackupRefresh);
            this.tabLogBackup.Location = new System.Drawing.Point(4, 22);
            this.tabLogBackup.Name = "tabLogBackup";
            this.tabLogBackup.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogBackup.Size = new System.Drawing.Size(701, 508);
            this.tabLogBackup.TabIndex = 0;
            this.tabLogBackup.Text = "Backup";
            this.tabLogBackup.UseVisualStyleBackColor = true;
            // 
            // cmdLogBackupClear
            // 
            this.cmdLogBackupClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLogBackupClear.Location = new System.Drawing.Point(381, 6);
            this.cmdLogBackupClear.Name = "cmdLogBackupClear";
            this.cmdLogBackupClear.Size = new System.Drawing.Size(75, 23);
            this.cmdLogBackupClear.TabIndex = 13;
            this.cmdLogBackupClear.Text = "Clear";
            this.cmdLogBackupClear.UseVisualStyleBackColor = true;
            this.cmdLogBackupClear.Click += new System.EventHandler(this.cmdLogBackupClear_Click);
            // 
            // cmdLogBackupPurge
            // 
            this.cmdLogBackupPurge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLogBackupPurge.Location = new System.Drawing.Point(462, 6);
            this.cmdLogBackupPurge.Name = "cmdLogBackupPurge";
            this.cmdLogBackupPurge.Size = new System.Drawing.Size(75, 23);
            this.cmdLogBackupPurge.TabIndex = 11;
            this.cmdLogBackupPurge.Text = "Purge";
            this.cmdLogBackupPurge.UseVisualStyleBackColor = true;
            this.cmdLogBackupPurge.Click += new System.EventHandler(this.cmdLogBackupPurge_Click);
            // 
            // cmdCopyBackupLogTo
            // 
            this.cmdCopyBackupLogTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCopyBackupLogTo.Location = new System.Drawing.Point(624, 6);
            this.cmdCopyBackupLogTo.Name = "cmdCopyBackupLogTo";
            this.cmdCopyBackupLogTo.Size = new System.Drawing.Size(75, 23);
            this.cmdCopyBackupLogTo.TabIndex = 12;
            this.cmdCopyBackupLogTo.Text = "Copy To...";
            this.cmdCopyBackupLogTo.UseVisualStyleBackColor = true;
            this.cmdCopyBackupLogTo.Click += new System.EventHandler(this.cmdCopyBackupLogTo_Click);
            // 
            // txtLogBackup
            // 
            this.txtLogBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogBackup.BackColor = System.Drawing.Color.White;
            this.txtLogBackup.Location = new System.Drawing.Point(1, 35);
            this.txtLogBackup.Multiline = true;
            this.txtLogBackup.Name = "txtLogBackup";
            this.txtLogBackup.ReadOnly = true;
            this.txtLogBackup.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLogBackup.Size = new System.Drawing.Size(698, 470);
            this.txtLogBackup.TabIndex = 9;
            this.txtLogBackup.WordWrap = false;
            // 
            // cmdLogBackupRefresh
            // 
            this.cmdLogBackupRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLogBackupRefresh.Location = new System.Drawing.Point(543, 6);
            this.cmdLogBackupRefresh.Name = "cmdLogBackupRefresh";
            this.cmdLogBackupRefresh.Size = new System.Drawing.Size(75, 23);
            this.cmdLogBackupRefresh.TabIndex = 10;
            this.cmdLogBackupRefresh.Text = "Refresh";
            this.cmdLogBackupRefresh.UseVisualStyleBackColor = true;
            this.cmdLogBackupRefresh.Click += new System.EventHandler(this.cmdLogBackupRefresh_Click);
            // 
            // tabLogScheduler
            // 
            this.tabLogScheduler.Controls.Add(this.cmdLogSchedulerClear);
            this.tabLogScheduler.Controls.Add(this.lblJob);
            this.tabLogScheduler.Controls.Add(this.txtJobs);
            this.tabLogScheduler.Controls.Add(this.cmdLogSchedulerPurge);
            this.tabLogScheduler.Controls.Add(this.cmdCopySchedulerLogTo);
            this.tabLogScheduler.Controls.Add(this.txtLogScheduler);
            this.tabLogScheduler.Controls.Add(this.cmdLogSchedulerRefresh);
            this.tabLogScheduler.Location = new System.Drawing.Point(4, 22);
            this.tabLogScheduler.Name = "tabLogScheduler";
            this.tabLogScheduler.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogScheduler.Size = new System.Drawing.Size(701, 508);
            this.tabLogScheduler.TabIndex = 1;
            this.tabLogScheduler.Text = "Backup Scheduler";
            this.tabLogScheduler.UseVisualStyleBackColor = true;
            // 
            // cmdLogSchedulerClear
            // 
            this.cmdLogSchedulerClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLogSchedulerClear.Location = new System.Drawing.Point(381, 6);
            this.cmdLogSchedulerClear.Name = "cmdLogSchedulerClear";
            this.cmdLogSchedulerClear.Size = new System.Drawing.Size(75, 23);
            this.cmdLogSchedulerClear.TabIndex = 23;
            this.cmdLogSchedulerClear.Text = "Clear";
            this.cmdLogSchedulerClear.UseVisualStyleBackColor = true;
            this.cmdLogSchedulerClear.Click += new System.EventHandler(this.cmdLogSchedulerClear_Click);
            // 
            // lblJob
            // 
            this.lblJob.AutoSize = true;
            this.lblJob.Location = new System.Drawing.Point(7, 13);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(24, 13);
            this.lblJob.TabIndex = 22;
            this.lblJob.Text = "Job";
            // 
            // txtJobs
            // 
            this.txtJobs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtJobs.FormattingEnabled = true;
            this.txtJobs.Location = new System.Drawing.Point(69, 8);
            this.txtJobs.Name = "txtJobs";
            this.txtJobs.Size = new System.Drawing.Size(190, 21);
            this.txtJobs.TabIndex = 21;
            this.txtJobs.SelectedIndexChanged += new System.EventHandler(this.txtJobs_SelectedIndexChanged);
            // 
            // cmdLogSchedulerPurge
            // 
            this.cmdLogSchedulerPurge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLogSchedulerPurge.Location = new System.Drawing.Point(462, 6);
            this.cmdLogSchedulerPurge.Name = "cmdLogSchedulerPurge";
            this.cmdLogSchedulerPurge.Size = new System.Drawing.Size(75, 23);
            this.cmdLogSchedulerPurge.TabIndex = 19;
            this.cmdLogSchedulerPurge.Text = "Purge";
            this.cmdLogSchedulerPurge.UseVisualStyleBackColor = true;
            this.cmdLogSchedulerPurge.Click += new System.EventHandler(this.cmdLogSchedulerPurge_Click);
            // 
            // cmdCopySchedulerLogTo
            // 
            this.cmdCopySchedulerLogTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCopySchedulerLogTo.Location = new System.Drawing.Point(624, 6);
            this.cmdCopySchedulerLogTo.Name = "cmdCopySchedulerLogTo";
            this.cmdCopySchedulerLogTo.Size = new System.Drawing.Size(75, 23);
            this.cmdCopySchedulerLogTo.TabIndex = 20;
            this.cmdCopySchedulerLogTo.Text = "Copy To...";
            this.cmdCopySchedulerLogTo.UseVisualStyleBackColor = true;
            this.cmdCopySchedulerLogTo.Click += new System.EventHandler(this.cmdCopySchedulerLogTo_Click);
            // 
            // txtLogScheduler
            // 
            this.txtLogScheduler.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogScheduler.BackColor = System.Drawing.Color.White;
            this.txtLogScheduler.Location = new System.Drawing.Point(1, 35);
            this.txtLogScheduler.Multiline = true;
            this.txtLogScheduler.Name = "txtLogScheduler";
            this.txtLogScheduler.ReadOnly = true;
            this.txtLogScheduler.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLogScheduler.Size = new System.Drawing.Size(698, 470);
            this.txtLogScheduler.TabIndex = 17;
            this.txtLogScheduler.WordWrap = false;
            // 
            // cmdLogSchedulerRefresh
            // 
            this.cmdLogSchedulerRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLogSchedulerRefresh.Location = new System.Drawing.Point(543, 6);
            this.cmdLogSchedulerRefresh.Name = "cmdLogSchedulerRefresh";
            this.cmdLogSchedulerRefresh.Size = new System.Drawing.Size(75, 23);
            this.cmdLogSchedulerRefresh.TabIndex = 18;
            this.cmdLogSchedulerRefresh.Text = "Refresh";
            this.cmdLogSchedulerRefresh.UseVisualStyleBackColor = true;
            this.cmdLogSchedulerRefresh.Click += new System.EventHandler(this.cmdLogSchedulerRefresh_Click);
            // 
            // tabLogRestore
            // 
            this.tabLogRestore.Controls.Add(this.cmdLogRestoreClear);
            this.tabLogRestore.Controls.Add(this.cmdLogRestorePurge);
            this.tabLogRestore.Controls.Add(this.cmdCopyRestoreLogTo);
            this.tabLogRestore.Controls.Add(this.txtLogRestore);
            this.tabLogRestore.Controls.Add(this.cmdLogRestoreRefresh);
            this.tabLogRestore.Location = new System.Drawing.Point(4, 22);
            this.tabLogRestore.Name = "tabLogRestore";
            this.tabLogRestore.Size = new System.Drawing.Size(701, 508);
            this.tabLogRestore.TabIndex = 2;
            this.tabLogRestore.Text = "Restore";
            this.tabLogRestore.UseVisualStyleBackColor = true;
            // 
            // cmdLogRestoreClear
            // 
            this.cmdLogRestoreClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLogRestoreClear.Location = new System.Drawing.Point(381, 6);
            this.cmdLogRestoreClear.Name = "cmdLogRestoreClear";
            this.cmdLogRestoreClear.Size = new System.Drawing.Size(75, 23);
            this.cmdLogRestoreClear.TabIndex = 17;
            this.cmdLogRestoreClear.Text = "Clear";
            this.cmdLogRestoreClear.UseVisualStyleBackColor = true;
            this.cmdLogRestoreClear.Click += new System.EventHandler(this.cmdLogRestoreClear_Click);
            // 
            // cmdLogRestorePurge
            // 
            this.cmdLogRestorePurge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLogRestorePurge.Location = new System.Drawing.Point(462, 6);
            this.cmdLogRestorePurge.Name = "cmdLogRestorePurge";
            this.cmdLogRestorePurge.Size = new System.Drawing.Size(75, 23);
            this.cmdLogRestorePurge.TabIndex = 15;
            this.cmdLogRestorePurge.Text = "Purge";
            this.cmdLogRestorePurge.UseVisualStyleBackColor = true;
            this.cmdLogRestorePurge.Click += new System.EventHandler(this.cmdLogRestorePurge_Click);
            // 
            // cmdCopyRestoreLogTo
            // 
            this.cmdCopyRestoreLogTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCopyRestoreLogTo.Location = new System.Drawing.Point(624, 6);
            this.cmdCopyRestoreLogTo.Name = "cmdCopyRestoreLogTo";
            this.cmdCopyRestoreLogTo.Size = new System.Drawing.Size(75, 23);
            this.cmdCopyRestoreLogTo.TabIndex = 16;
            this.cmdCopyRestoreLogTo.Text = "Copy To...";
            this.cmdCopyRestoreLogTo.UseVisualStyleBackColor = true;
            this.cmdCopyRestoreLogTo.Click += new System.EventHandler(this.cmdCopyRestoreLogTo_Click);
            // 
            // txtLogRestore
            // 
            this.txtLogRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogRestore.BackColor = System.Drawing.Color.White;
            this.txtLogRestore.Location = new System.Drawing.Point(1, 35);
            this.txtLogRestore.Multiline = true;
            this.txtLogRestore.Name = "txtLogRestore";
            this.txtLogRestore.ReadOnly = true;
            this.txtLogRestore.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLogRestore.Size = new System.Drawing.Size(698, 470);
            this.txtLogRestore.TabIndex = 13;
            this.txtLogRestore.WordWrap = false;
            // 
            // cmdLogRestoreRefresh
            // 
            this.cmdLogRestoreRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLogRestoreRefresh.Location = new System.Drawing.Point(543, 6);
            this.cmdLogRestoreRefresh.Name = "cmdLogRestoreRefresh";
            this.cmdLogRestoreRefresh.Size = new System.Drawing.Size(75, 23);
            this.cmdLogRestoreRefresh.TabIndex = 14;
            this.cmdLogRestoreRefresh.Text = "Refresh";
            this.cmdLogRestoreRefresh.UseVisualStyleBackColor = true;
            this.cmdLogRestoreRefresh.Click += new System.EventHandler(this.cmdLogRestoreRefresh_Click);
            // 
            // picLogo
            // 
            this.picLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLogo.Image = global::UnityDBTool.Properties.Resources.logobiorad_transparent;
            this.picLogo.Location = new System.Drawing.Point(630, 7);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(101, 30);
            this.picLogo.TabIndex = 8;
            this.picLogo.TabStop = false;
            // 
            // ctlNotifyIcon
            // 
            this.ctlNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("ctlNotifyIcon.Icon")));
            this.ctlNotifyIcon.Text = "Unity DB Tool";
            this.ctlNotifyIcon.Visible = true;
            this.ctlNotifyIcon.DoubleClick += new System.EventHandler(this.ctlNotifyIcon_DoubleClick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(745, 616);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.lblTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(753, 650);
            this.Name = "frmMain";
            this.Text = "Unity DB Tool";
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.tabMain.ResumeLayout(false);
            this.tabBackup.ResumeLayout(false);
            this.tabBackupScheduler.ResumeLayout(false);
            this.tabRestore.ResumeLayout(false);
            this.tabActivity.ResumeLayout(false);
            this.tabLog.ResumeLayout(false);
            this.tabLogBackup.ResumeLayout(false);
            this.tabLogBackup.PerformLayout();
            this.tabLogScheduler.ResumeLayout(false);
            this.tabLogScheduler.PerformLayout();
            this.tabLogRestore.ResumeLayout(false);
            this.tabLogRestore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnAddSchedule;
        private System.Windows.Forms.ListBox txtListSchedules;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabBackupScheduler;
        private System.Windows.Forms.TabPage tabBackup;
        private System.Windows.Forms.TabPage tabRestore;
        private ctlScheduler txtScheduler;
        private ctlBackup ctlBackup1;
        private ctlRestore ctlRestore1;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblSchedulerDescription;
        private System.Windows.Forms.Label lblBackupDescription;
        private System.Windows.Forms.Label lblRestoreDescription;
        private System.Windows.Forms.TabPage tabActivity;
        private System.Windows.Forms.Button cmdCopyBackupLogTo;
        private System.Windows.Forms.Button cmdLogBackupPurge;
        private System.Windows.Forms.Button cmdLogBackupRefresh;
        private System.Windows.Forms.TextBox txtLogBackup;
        private System.Windows.Forms.TabControl tabLog;
        private System.Windows.Forms.TabPage tabLogBackup;
        private System.Windows.Forms.TabPage tabLogScheduler;
        private System.Windows.Forms.TabPage tabLogRestore;
        private System.Windows.Forms.Button cmdLogRestorePurge;
        private System.Windows.Forms.Button cmdCopyRestoreLogTo;
        private System.Windows.Forms.TextBox txtLogRestore;
        private System.Windows.Forms.Button cmdLogRestoreRefresh;
        private System.Windows.Forms.Button cmdLogSchedulerPurge;
        private System.Windows.Forms.Button cmdCopySchedulerLogTo;
        private System.Windows.Forms.TextBox txtLogScheduler;
        private System.Windows.Forms.Button cmdLogSchedulerRefresh;
        private System.Windows.Forms.Label lblJob;
        private System.Windows.Forms.ComboBox txtJobs;
        private System.Windows.Forms.Button cmdLogBackupClear;
        private System.Windows.Forms.Button cmdLogSchedulerClear;
        private System.Windows.Forms.Button cmdLogRestoreClear;
        private System.Windows.Forms.NotifyIcon ctlNotifyIcon;
        private System.Windows.Forms.ContextMenu ctlContextMenuSysTry;
    }
}
