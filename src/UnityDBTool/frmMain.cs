/*
 * Main window of a Windows Forms backup and restore tool, and owner of its tray icon and tray
 * menu. The constructor builds the tray menu, with language options shown only when a matching
 * Language.*.resx file is in the Resources folder, then fills the job lists from global.oSchedules
 * and sets every caption through clsLanguage. Picking a job in the scheduler list loads it into
 * the txtScheduler editor; adding, removing and saving jobs go through that editor and
 * global.oSchedules. The Activity Log tab shows text files in the Log folder under the application
 * directory: BK_BACKUP.log, BK_RESTORE.log and BK_<job name>.log. Clear renames the current file
 * to a dated archive name, Purge deletes the current and archived files, and Copy To copies only
 * the current file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using UnityDBTool.Properties;

namespace UnityDBTool
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Last window state that was not Minimized, recorded by frmMain_SizeChanged and applied by
        /// the tray double-click. Until a resize sets it, it holds the enum default,
        /// FormWindowState.Normal.
        /// </summary>
        private FormWindowState _LastFormWindowState;
        /// <summary>
        /// Language item that currently shows the check mark, so ChangeLanguage can uncheck it
        /// before checking the new one. It stays null when no option's code matched the culture at
        /// start.
        /// </summary>
        private MenuItem oMenuLanguageSelected;

        /// <summary>
        /// Handler for the tray menu's Exit item.
        /// </summary>
        public void Exit_Click(object sender, EventArgs e)
        {
            // Any exception raised while closing is swallowed, so choosing Exit from the tray menu
            // never shows an error.
            try {
            close_Systray();
            } catch (Exception) { }
        }

        /// <summary>
        /// Shared by Exit and the language restart: the icon is hidden before Close, and Close
        /// raises frmMain_FormClosing, so the unsaved-changes prompt still applies on both paths.
        /// </summary>
        private void close_Systray()
        {
            try {
            if (ctlNotifyIcon != null)
            {
                ctlNotifyIcon.Visible = false;
            }
            Close();
            // Close disposes the form. When Cancel kept it open, its icon is shown again;
            // otherwise the field is cleared, so a later call skips the Visible assignment.
            if (!IsDisposed && ctlNotifyIcon != null)
            {
                ctlNotifyIcon.Visible = true;
            }
            else
            {
                ctlNotifyIcon = null;
            }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The sender is the menu item created by AddLanguageOption, and its Tag holds the culture
        /// code. Example: the culture is "EN" and the user picks Spanish, Tag "ES". LanguageChanged
        /// is true, English is unchecked, Spanish is checked, and the restart prompt appears.
        /// Picking the item that is already active re-assigns the same culture and does nothing
        /// else.
        /// </summary>
        private void ChangeLanguage(object sender, EventArgs e)
        {
            MenuItem source = (MenuItem) sender;
            string NewCulture = Library.DB_ReadString(source.Tag);
            // Compared as written, with case, while AddLanguageOption compares in upper case.
            bool LanguageChanged=clsLanguage.Culture!=NewCulture;
            clsLanguage.Culture = NewCulture;
            // AddLanguageOption decides the initial check mark from global.oSchedules.Culture, so
            // both places are given the same code.
            global.oSchedules.Culture = clsLanguage.Culture;
            if (LanguageChanged)
            {
                if (oMenuLanguageSelected != null)
                {
                    oMenuLanguageSelected.Checked = false;    
                }
                source.Checked = true;
                oMenuLanguageSelected = source;
               
                if (MessageBox.Show(clsLanguage.getText("Restart_Application_To_Apply_Language", "Do you want to restart the application to apply the new language?"), clsLanguage.getText("Warning", "Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // The flag is set before Close so it is already true while the form shuts
                    // down. The tray icon is hidden as on Exit, so the new window's icon is the
                    // only one left.
                    global.RestartApp = true;
                    close_Systray();
                }
            }
        }

        /// <summary>
        /// Adds one language item under the given submenu and stores Code in its Tag, the value
        /// that ChangeLanguage and SetVisibleLanguageOption later read back. The item is checked
        /// when Code matches global.oSchedules.Culture without regard to case, and it then becomes
        /// the tracked selection. Items created hidden can be shown later by
        /// SetVisibleLanguageOption.
        /// </summary>
        private void AddLanguageOption(MenuItem oMenuLanguages, string LabelMenu, string Code, bool OptionEnabled)
        {
            MenuItem oMenuLanguage;
            oMenuLanguage = oMenuLanguages.MenuItems.Add(LabelMenu, new EventHandler(ChangeLanguage));
            oMenuLanguage.Tag = Code;
            oMenuLanguage.Checked = Code.ToUpper() == global.oSchedules.Culture.ToUpper();
            if (oMenuLanguage.Checked)
            {
                oMenuLanguageSelected = oMenuLanguage;
            }
            oMenuLanguage.Visible = OptionEnabled;
        }

        /// <summary>
        /// Shows or hides the first item under the submenu whose Tag equals Code, ignoring case,
        /// and stops there. A code that no item carries changes nothing.
        /// </summary>
        private void SetVisibleLanguageOption(MenuItem oMenuLanguages, string Code, bool OptionVisible)
        {
            foreach (MenuItem SearchOption in oMenuLanguages.MenuItems)
            {
                if (Library.DB_ReadString(SearchOption.Tag).ToUpper() == Code.ToUpper())
                {
                    SearchOption.Visible = OptionVisible;
                    break;
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because everything below uses the designer-created
        /// controls and the context menu.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            MenuItem oMenuLanguages;
            // MenuItems.Add with only a caption returns the new item, which serves as the parent
            // of the language submenu.
            oMenuLanguages=ctlContextMenuSysTry.MenuItems.Add(clsLanguage.getText("Change_Language","Change Language"));
            // English is the only option visible from the start. The other options appear only
            // when the Resources scan below finds a file for them.
            AddLanguageOption(oMenuLanguages, "English", "EN",true);
            AddLanguageOption(oMenuLanguages, "Spanish", "ES",false);
            AddLanguageOption(oMenuLanguages, "Chinese (Simplified)", "ZH",false);
            AddLanguageOption(oMenuLanguages, "French", "FR",false);
            AddLanguageOption(oMenuLanguages, "German", "DE",false);
            AddLanguageOption(oMenuLanguages, "Italian", "IT",false);
            AddLanguageOption(oMenuLanguages, "Japanese", "JA",false);
            AddLanguageOption(oMenuLanguages, "Korean", "KO",false);
            AddLanguageOption(oMenuLanguages, "Polish", "PL",false);
            AddLanguageOption(oMenuLanguages, "Portuguese", "PT",false);
            AddLanguageOption(oMenuLanguages, "Russian", "RU",false);

            //Check for language files in Resources folder
            string oResourcesPath = AppDomain.CurrentDomain.BaseDirectory + @"Resources";
            if (Directory.Exists(oResourcesPath))
            {
                string[]oListFiles;
                // Each file name is upper-cased and searched for each ".CODE." marker. For
                // example, Language.fr.resx becomes LANGUAGE.FR.RESX, which contains ".FR.", so
                // French is made visible. A missing Resources folder leaves only English.
                oListFiles = Directory.GetFiles(oResourcesPath, "Language.*.resx");
                for (int i = 0; i < oListFiles.Length; i++)
                {
                    if (oListFiles[i].ToUpper().IndexOf(".ES.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "ES", true);
                    }
                    if (oListFiles[i].ToUpper().IndexOf(".ZH.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "ZH", true);
                    }
                    if (oListFiles[i].ToUpper().IndexOf(".FR.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "FR", true);
                    }
                    if (oListFiles[i].ToUpper().IndexOf(".DE.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "DE", true);
                    }
                    if (oListFiles[i].ToUpper().IndexOf(".IT.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "IT", true);
                    }
                    if (oListFiles[i].ToUpper().IndexOf(".JA.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "JA", true);
                    }
                    if (oListFiles[i].ToUpper().IndexOf(".KO.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "KO", true);
                    }
                    if (oListFiles[i].ToUpper().IndexOf(".PL.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "PL", true);
                    }
                    if (oListFiles[i].ToUpper().IndexOf(".PT.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "PT", true);
                    }
                    if (oListFiles[i].ToUpper().IndexOf(".RU.") >= 0)
                    {
                        SetVisibleLanguageOption(oMenuLanguages, "RU", true);
                    }
                }
            }

            // Exit is added after the language submenu, so it is the last tray entry. The "&"
            // makes its first letter the keyboard mnemonic.
            ctlContextMenuSysTry.MenuItems.Add(@"&"+clsLanguage.getText("Exit","Exit") , new EventHandler(Exit_Click));
            ctlNotifyIcon.ContextMenu = ctlContextMenuSysTry;

            // The empty name selects the first job when one exists. Otherwise the editor gets a
            // blank schedule.
            FillListSchedules("");

            // The designer texts are replaced here: each label, button, tab and the title is
            // looked up by key through clsLanguage.getText, with English text passed alongside.
            lblRestoreDescription.Text = clsLanguage.getText("RestoreDescription", "The Restore function will allow you to restore the database to a previous state from a backup file.\r\nBest practices will be to create a manual backup of your current state, names accordingly, prior to restoring to a previous state.\r\n");
            lblBackupDescription.Text= clsLanguage.getText("BackupDescription", "The Manual Backup function will allow you to create a Back-up of your database for a one-time event. Please use the scheduler to create reoccurring backups.\r\n");
            lblSchedulerDescription.Text=clsLanguage.getText("SchedulerDescription", "The Scheduled Backup function will allow you to make reoccurring backups on a daily, weekly or monthly schedule with a backup which will override [Fixed] or create multiple instances [Dynamic].\r\n");

            lblJob.Text = clsLanguage.getText("Job", "Job");
            lblTitle.Text=clsLanguage.getText("Backup_Restore","Unity Backup/Restore Utility");
            cmdCopyBackupLogTo.Text = clsLanguage.getText("Copy_To", "Copy to...");
            cmdCopyRestoreLogTo.Text = clsLanguage.getText("Copy_To", "Copy to...");
            cmdCopySchedulerLogTo.Text = clsLanguage.getText("Copy_To", "Copy to...");
            cmdLogBackupClear.Text = clsLanguage.getText("Clear", "Clear"); 
            cmdLogBackupPurge.Text = clsLanguage.getText("Purge", "Purge");
            cmdLogBackupRefresh.Text = clsLanguage.getText("Refresh", "Refresh");
            cmdLogRestoreClear.Text = clsLanguage.getText("Clear", "Clear"); 
            cmdLogRestorePurge.Text = clsLanguage.getText("Purge", "Purge");
            cmdLogRestoreRefresh.Text = clsLanguage.getText("Refresh", "Refresh");
            cmdLogSchedulerClear.Text = clsLanguage.getText("Clear", "Clear");
            cmdLogSchedulerPurge.Text = clsLanguage.getText("Purge", "Purge");
            cmdLogSchedulerRefresh.Text = clsLanguage.getText("Refresh", "Refresh");
            btnAddSchedule.Text = clsLanguage.getText("Add_Job", "Add job");
            btnRemove.Text = clsLanguage.getText("Remove_Job", "Remove Job");     
            tabActivity.Text=clsLanguage.getText("ActivityLog", "Activity Log");
            tabBackup.Text = clsLanguage.getText("Backup", "Backup");
            tabRestore.Text= clsLanguage.getText("Restore", "Restore");
            tabBackupScheduler.Text=clsLanguage.getText("BackupScheduler","Backup Scheduler");
            tabLogBackup.Text=clsLanguage.getText("Backup", "Backup");
            tabLogRestore.Text= clsLanguage.getText("Restore", "Restore");
            tabLogScheduler.Text=clsLanguage.getText("BackupScheduler","Backup Scheduler");
            Text = clsLanguage.getText("Backup_Restore", "Unity Backup/Restore Utility");

        }

        /// <summary>
        /// Rebuilds the scheduler list and the log job combo from global.oSchedules. In both, each
        /// entry's value is the schedule Name and its display text is the Title, with " (Disabled)"
        /// added for inactive jobs. The job whose Name matches ItemNameSelected, ignoring case, is
        /// selected; otherwise the first job is. ItemNameSelected must not be null because it is
        /// upper-cased. Example: jobs A, B and C with "b" selects index 1.
        /// </summary>
        public void FillListSchedules(string ItemNameSelected)
        {
            txtListSchedules.Items.Clear();
            txtJobs.Items.Clear();
            // Stays -1 only when there are no schedules, which leads to the blank-editor branch
            // below.
            int ItemToSelected = -1;
            if (global.oSchedules.count>0)
            {
                ItemToSelected = 0;
                for(int i=0; i< global.oSchedules.count; i++)
                {
                    clsSchedules.eleSchedule oItemSchedule = global.oSchedules[i];                
                    int ItemIndex=txtListSchedules.Items.Add(new Library.ListItem(oItemSchedule.Name, oItemSchedule.Title+Library.iif(oItemSchedule.Active, "", " (Disabled)")));
                    if (ItemNameSelected.ToUpper()==oItemSchedule.Name.ToUpper())
                    {
                        ItemToSelected = ItemIndex;
                    }
                    txtJobs.Items.Add(new Library.ListItem(oItemSchedule.Name, oItemSchedule.Title + Library.iif(oItemSchedule.Active, "", " (Disabled)")));                   
                }
            }
            if (ItemToSelected>-1)
            {
                // Both lists were just cleared, so any index set here is a change. It raises
                // txtListSchedules_SelectedIndexChanged_1, which loads that job into the editor.
                txtListSchedules.SelectedIndex = ItemToSelected;
            }
            else
            {
                clsSchedules.eleSchedule oeleSchedule = new clsSchedules.eleSchedule();
                // With no jobs, the editor still gets a fresh schedule, so it never shows a job
                // that was just removed.
                txtScheduler.LoadSchedule(oeleSchedule, false);
            }
            if (txtJobs.Items.Count>0)
            {
                // Raises txtJobs_SelectedIndexChanged, so the scheduler log view follows the first
                // job.
                txtJobs.SelectedIndex = 0;
            }
            // Remove is only possible while at least one job is listed.
            btnRemove.Enabled = txtListSchedules.Items.Count > 0;
        }

        /// <summary>
        /// Puts an empty schedule into the editor with the second argument true, where the list
        /// selection and the blank-editor cases pass false. The list is not changed here.
        /// </summary>
        private void btnAddSchedule_Click(object sender, EventArgs e)
        {
            clsSchedules.eleSchedule oeleSchedule;
            oeleSchedule = new clsSchedules.eleSchedule();
            txtScheduler.LoadSchedule(oeleSchedule, true);

        }

        /// <summary>
        /// Looks up the schedule by the selected item's Value, which is the Name stored by
        /// FillListSchedules, and loads it into the editor.
        /// </summary>
        private void txtListSchedules_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            Library.ListItem oListItemSelected;
            oListItemSelected = (Library.ListItem)txtListSchedules.SelectedItem;
            txtScheduler.LoadSchedule(global.oSchedules.getNamedItem(oListItemSelected.Value), false);
        }

        /// <summary>
        /// Acts on the schedule currently loaded in the editor, not on the list item. When
        /// RemoveNamedItem succeeds, the task is deleted through clsTaskSchedule, the collection is
        /// saved, and the list is rebuilt with the first job selected. When it returns false, only
        /// the editor is reset to a blank schedule.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (txtListSchedules.Items.Count > 0)
            {
                if (MessageBox.Show(clsLanguage.getText("RemoveSelectedJob", "Remove the selected Job") + " '" + txtScheduler.oeleSchedule.Title + "'?", clsLanguage.getText("RemoveJob", "Remove Job"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    if (global.oSchedules.RemoveNamedItem(txtScheduler.oeleSchedule))
                    {
                        clsTaskSchedule.Delete(txtScheduler.oeleSchedule);
                        global.oSchedules.Save();
                        FillListSchedules("");
                    }
                    else
                    {
                        txtScheduler.LoadSchedule(new clsSchedules.eleSchedule(), false);
                    }
                }
            }
        }

        /// <summary>
        /// Runs for every close, including Close from close_Systray. The prompt appears only when
        /// the editor reports unsaved changes. No closes without saving, Yes saves and then lets
        /// the close continue, and Cancel keeps the window open.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!txtScheduler.IsSaved)
            {
                DialogResult cmdResult = MessageBox.Show(clsLanguage.getText("Do_You_Want_To_Save_The_Changes", "Do you want to save the changes?"), clsLanguage.getText("Unsaved_Changes", "Unsaved changes"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                switch (cmdResult)
                {
                    case DialogResult.No:
                        break;
                    case DialogResult.Yes:
                        txtScheduler.Save();
                        break;
                    case DialogResult.Cancel:
                        // The window stays open, so a restart asked for with this close is off.
                        global.RestartApp = false;
                        e.Cancel = true;
                        return;
                }
            }
        }

        private void cmdLogBackupRefresh_Click(object sender, EventArgs e)
        {
            LoadBackupLog();
        }

        /// <summary>
        /// Both buttons are disabled first and enabled only after the file has been read. Any
        /// failure, such as a missing file or a missing Log folder, leaves an empty view with Copy
        /// To and Clear disabled. Purge is never disabled here, because archived files may still
        /// exist.
        /// </summary>
        private void LoadBackupLog()
        {
            cmdCopyBackupLogTo.Enabled = false;
            cmdLogBackupClear.Enabled = false;
            string Text="";
            try {
                string FileName = AppDomain.CurrentDomain.BaseDirectory + @"Log\BK_BACKUP.log";
                Text = File.ReadAllText(FileName);
                cmdCopyBackupLogTo.Enabled = true;
                cmdLogBackupClear.Enabled = true;
            }
            catch (Exception) { 
                Text = "";
            }
            txtLogBackup.Text=Text;
        }

        /// <summary>
        /// Same steps as LoadBackupLog, applied to BK_RESTORE.log and the restore tab's controls.
        /// </summary>
        private void LoadRestoreLog()
        {
            cmdCopyRestoreLogTo.Enabled = false;
            cmdLogRestoreClear.Enabled = false;
            string Text = "";
            try {
                string FileName = AppDomain.CurrentDomain.BaseDirectory + @"Log\BK_RESTORE.log";
                Text = File.ReadAllText(FileName);
                cmdCopyRestoreLogTo.Enabled = true;
                cmdLogRestoreClear.Enabled = true;
            }
            catch (Exception) { 
                Text = "";
            }
            txtLogRestore.Text=Text;
        }

        /// <summary>
        /// After confirmation, deletes every BK_BACKUP*.log in the Log folder. That covers the
        /// current file and the BK_BACKUP_yyyyMMdd_n.log archives made by Clear.
        /// </summary>
        private void cmdLogBackupPurge_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(clsLanguage.getText("Are_You_Sure_Delete_All_History", "Are you sure you want to delete all log file history for this process?"), clsLanguage.getText("Warning", "Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try {
                    if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Log"))
                    {
                        string[] oLogFiles=Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + @"Log", "BK_BACKUP*.log");
                        foreach (string LogToDelete in oLogFiles)
                        {
                            try {
                                // A file that cannot be deleted is skipped, so the remaining files
                                // are still removed. Only a folder-level failure reaches the
                                // message below.
                                File.Delete(LogToDelete);
                            } catch (Exception) { }
                        }
                    }
                } catch (Exception ex)
                {
                    MessageBox.Show(@"Error: "+ex.Message);
                }
                // The view is reloaded whether or not any file was deleted.
                LoadBackupLog();
            }
        }

        private void cmdLogRestoreRefresh_Click(object sender, EventArgs e)
        {
            LoadRestoreLog();
        }

        /// <summary>
        /// Only the current BK_BACKUP.log is copied, and nothing happens when it does not exist.
        /// CheckFileExists is false, so the user can type a new file name as the target.
        /// </summary>
        private void cmdCopyBackupLogTo_Click(object sender, EventArgs e)
        {
            try
            {
                string FileName = AppDomain.CurrentDomain.BaseDirectory + @"Log\BK_BACKUP.log";
                if (File.Exists(FileName))
                {
                    OpenFileDialog ctlChooseFileDialog = new OpenFileDialog();
                    ctlChooseFileDialog.Multiselect = false;
                    ctlChooseFileDialog.CheckFileExists = false;
                    if (ctlChooseFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // True for a new target, or for an existing one only when the user
                        // confirms the overwrite.
                        bool CopyConfirmed = false;
                        if (File.Exists(ctlChooseFileDialog.FileName))
                        {
                            CopyConfirmed = MessageBox.Show(clsLanguage.getText("The_File_Overwritten_Continue", "The file will be overwritten. Continue?"), clsLanguage.getText("Warning", "Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                        }
                        else
                        {
                            CopyConfirmed = true;
                        }

                        if (CopyConfirmed)
                        {
                            // Overwrite is true because the overwrite was already confirmed above.
                            // Errors such as a locked target end in the error box.
                            File.Copy(FileName, ctlChooseFileDialog.FileName, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(clsLanguage.getText("ERROR", "ERROR")+@" : " + ex.Message);
            }
        }

        /// <summary>
        /// Same steps as cmdCopyBackupLogTo_Click, applied to BK_RESTORE.log.
        /// </summary>
        private void cmdCopyRestoreLogTo_Click(object sender, EventArgs e)
        {
            try
            {
                string FileName = AppDomain.CurrentDomain.BaseDirectory + @"Log\BK_RESTORE.log";
                if (File.Exists(FileName))
                {
                    OpenFileDialog ctlChooseFileDialog = new OpenFileDialog();
                    ctlChooseFileDialog.Multiselect = false;
                    ctlChooseFileDialog.CheckFileExists = false;
                    if (ctlChooseFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        bool CopyConfirmed = false;
                        if (File.Exists(ctlChooseFileDialog.FileName))
                        {
                            CopyConfirmed = MessageBox.Show(clsLanguage.getText("The_File_Overwritten_Continue", "The file will be overwritten. Continue?"), clsLanguage.getText("Warning", "Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                        }
                        else
                        {
                            CopyConfirmed = true;
                        }

                        if (CopyConfirmed)
                        {
                            File.Copy(FileName, ctlChooseFileDialog.FileName, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(clsLanguage.getText("ERROR", "ERROR") + @" : " + ex.Message);
            }
        }

        /// <summary>
        /// All three logs are read again each time the Activity Log tab is selected, so the views
        /// are current whenever the tab opens.
        /// </summary>
        private void tabMain_Selected(object sender, TabControlEventArgs e)
        {
            if (tabMain.SelectedTab==tabActivity)
            {
                LoadBackupLog();
                LoadRestoreLog();
                LoadSchedulerLog();
            }
        }

        /// <summary>
        /// Same as the backup purge, with the pattern BK_RESTORE*.log, and it reloads the restore
        /// view afterwards.
        /// </summary>
        private void cmdLogRestorePurge_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(clsLanguage.getText("Are_You_Sure_Delete_All_History", "Are you sure you want to delete all log file history for this process?"), clsLanguage.getText("Warning", "Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Log"))
                    {
                        string[] oLogFiles = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + @"Log", "BK_RESTORE*.log");
                        foreach (string LogToDelete in oLogFiles)
                        {
                            try
                            {
                                File.Delete(LogToDelete);
                            }
                            catch (Exception) { }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(clsLanguage.getText("ERROR", "ERROR") + ": " + ex.Message);
                }
                LoadRestoreLog();
            }
        }

        /// <summary>
        /// Deletes the selected job's current and archived logs using the pattern "BK_" + job name
        /// + "*.log". For a job named Nightly, that covers BK_Nightly.log and
        /// BK_Nightly_yyyyMMdd_0.log. With no job selected, no file is touched, but the view is
        /// still reloaded.
        /// </summary>
        private void cmdLogSchedulerPurge_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(clsLanguage.getText("Are_You_Sure_Delete_All_History", "Are you sure you want to delete all log file history for this process?"), clsLanguage.getText("Warning", "Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    if (txtJobs.SelectedIndex >= 0)
                    {
                        if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Log"))
                        {
                            Library.ListItem oListItemSelected=(Library.ListItem)txtJobs.Items[txtJobs.SelectedIndex];
                            string[] oLogFiles = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + @"Log", "BK_" + oListItemSelected.Value + "*.log");
                            foreach (string LogToDelete in oLogFiles)
                            {
                                try
                                {
                                    File.Delete(LogToDelete);
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(clsLanguage.getText("ERROR", "ERROR") + ": " + ex.Message);
                }
                LoadSchedulerLog();
            }
        }

        private void cmdLogSchedulerRefresh_Click(object sender, EventArgs e)
        {
            LoadSchedulerLog();
        }

        /// <summary>
        /// Copies BK_&lt;job name&gt;.log for the job chosen in txtJobs. Nothing happens when no
        /// job is selected or the file is missing. The confirmation steps match the backup copy.
        /// </summary>
        private void cmdCopySchedulerLogTo_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtJobs.SelectedIndex >= 0)
                {
                    Library.ListItem oListItemSelected = (Library.ListItem)txtJobs.Items[txtJobs.SelectedIndex];
                    string FileName = AppDomain.CurrentDomain.BaseDirectory + @"Log\BK_" + oListItemSelected.Value + ".log";
                    if (File.Exists(FileName))
                    {
                        OpenFileDialog ctlChooseFileDialog = new OpenFileDialog();
                        ctlChooseFileDialog.Multiselect = false;
                        ctlChooseFileDialog.CheckFileExists = false;
                        if (ctlChooseFileDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            bool CopyConfirmed = false;
                            if (File.Exists(ctlChooseFileDialog.FileName))
                            {
                                CopyConfirmed = MessageBox.Show(clsLanguage.getText("The_File_Overwritten_Continue", "The file will be overwritten. Continue?"), clsLanguage.getText("Warning", "Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                            }
                            else
                            {
                                CopyConfirmed = true;
                            }

                            if (CopyConfirmed)
                            {
                                File.Copy(FileName, ctlChooseFileDialog.FileName, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(clsLanguage.getText("ERROR", "ERROR") + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Keeps the scheduler log view in step with the chosen job.
        /// </summary>
        private void txtJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSchedulerLog();
        }

        /// <summary>
        /// Reads BK_&lt;job name&gt;.log for the selected job. No selection, or a file that cannot
        /// be read, leaves an empty view with Copy To and Clear disabled.
        /// </summary>
        private void LoadSchedulerLog()
        {
            cmdCopySchedulerLogTo.Enabled = false;
            cmdLogSchedulerClear.Enabled = false;
            string Text = "";
            try {
                if (txtJobs.SelectedIndex >= 0)
                {
                    Library.ListItem oListItemSelected = (Library.ListItem)txtJobs.Items[txtJobs.SelectedIndex];
                    string FileName = AppDomain.CurrentDomain.BaseDirectory + @"Log\BK_"+oListItemSelected.Value+".log";
                    Text = File.ReadAllText(FileName);
                    cmdCopySchedulerLogTo.Enabled = true;
                    cmdLogSchedulerClear.Enabled = true;
                }
            }
            catch (Exception) { 
                Text = "";
            }
            txtLogScheduler.Text=Text;
        }

        /// <summary>
        /// Clears the view by renaming the current log rather than deleting it. The new name is the
        /// file's base name plus today's local date and the lowest free counter. Example: when
        /// BK_RESTORE_yyyyMMdd_0.log and _1.log already exist for today, the file becomes _2.log.
        /// With no current file, nothing is renamed. Either way the view reloads and shows empty.
        /// </summary>
        private void cmdLogRestoreClear_Click(object sender, EventArgs e)
        {
            try
            {
                string FileRoot = AppDomain.CurrentDomain.BaseDirectory + @"Log\BK_RESTORE";
                string FileExtension= ".log";
                string DateNow=DateTime.Now.ToString("yyyyMMdd");
                int Current = 0;
                if (File.Exists(FileRoot + FileExtension))
                {
                    string FileNew = FileRoot + @"_" + DateNow + @"_" +Current+ FileExtension;
                    // The counter goes up until no file has the name, so an earlier archive from
                    // the same day is never overwritten.
                    while (File.Exists(FileNew))
                    {
                        Current++;
                        FileNew = FileRoot + @"_" + DateNow + @"_" + Current + FileExtension;
                    }
                    File.Move(FileRoot + FileExtension, FileNew);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(clsLanguage.getText("ERROR", "ERROR") + ": " + ex.Message);
            }
            LoadRestoreLog();
        }

        /// <summary>
        /// Same renaming as cmdLogRestoreClear_Click, applied to BK_BACKUP.log, then the backup
        /// view is reloaded.
        /// </summary>
        private void cmdLogBackupClear_Click(object sender, EventArgs e)
        {
            try
            {
                string FileRoot = AppDomain.CurrentDomain.BaseDirectory + @"Log\BK_BACKUP";
                string FileExtension = ".log";
                string DateNow = DateTime.Now.ToString("yyyyMMdd");
                int Current = 0;
                if (File.Exists(FileRoot + FileExtension))
                {
                    string FileNew = FileRoot + @"_" + DateNow + @"_" + Current + FileExtension;
                    while (File.Exists(FileNew))
                    {
                        Current++;
                        FileNew = FileRoot + @"_" + DateNow + @"_" + Current + FileExtension;
                    }
                    File.Move(FileRoot + FileExtension, FileNew);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(clsLanguage.getText("ERROR", "ERROR") + ": " + ex.Message);
            }
            LoadBackupLog();

        }

        /// <summary>
        /// Same renaming for the selected job's BK_&lt;job name&gt;.log. With no job selected,
        /// nothing is renamed and only the view reloads.
        /// </summary>
        private void cmdLogSchedulerClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtJobs.SelectedIndex >= 0)
                {
                    Library.ListItem oListItemSelected = (Library.ListItem)txtJobs.Items[txtJobs.SelectedIndex];
                    string FileRoot = AppDomain.CurrentDomain.BaseDirectory + @"Log\BK_" + oListItemSelected.Value;
                    string FileExtension = ".log";
                    string DateNow = DateTime.Now.ToString("yyyyMMdd");
                    int Current = 0;
                    if (File.Exists(FileRoot + FileExtension))
                    {
                        string FileNew = FileRoot + @"_" + DateNow + @"_" + Current + FileExtension;
                        while (File.Exists(FileNew))
                        {
                            Current++;
                            FileNew = FileRoot + @"_" + DateNow + @"_" + Current + FileExtension;
                        }
                        File.Move(FileRoot + FileExtension, FileNew);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(clsLanguage.getText("ERROR", "ERROR") + ": " + ex.Message);
            }
            LoadSchedulerLog();
        }

        /// <summary>
        /// Brings the window forward from the tray. A minimized window returns to the state it had
        /// before it was minimized, for example Maximized.
        /// </summary>
        private void ctlNotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            Activate();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = _LastFormWindowState;
            }
        }

        /// <summary>
        /// Minimized is never stored, so the tray double-click always has a visible state to return
        /// to.
        /// </summary>
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            if(WindowState!=FormWindowState.Minimized)
            {
                _LastFormWindowState = WindowState;
            }
        }
    }
}
