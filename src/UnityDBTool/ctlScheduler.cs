/*
 * Edits one scheduled backup job in a tabbed panel: database connection, backup frequency and
 * backup folder. LoadSchedule copies a job's stored values into the controls and rebuilds the
 * server list. Every edit handler then enables Apply and Cancel, which act as the unsaved-changes
 * flag. SaveChanges validates through CheckLoadedInfo, writes the controls back into the held job,
 * re-registers its task and saves the schedule store. Clicking the database box calls
 * SearchDatabases, which connects to the server's master database, fills the list and remembers
 * the working connection, while _bLoading keeps showFrequencyControl idle during loads.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace UnityDBTool
{
    public partial class ctlScheduler : UserControl
    {
        /// <summary>
        /// True while the constructor or LoadSchedule fills controls. Only showFrequencyControl
        /// reads it, so frequency panels are not switched halfway through a load; the edit handlers
        /// ignore it, which is why LoadSchedule clears Apply and Cancel at its end.
        /// </summary>
        private bool _bLoading;
        /// <summary>
        /// The job being edited, set only by LoadSchedule; SaveChanges writes the control values
        /// into this same object, and Save and Apply pass its Name.
        /// </summary>
        private clsSchedules.eleSchedule _eleSchedule;
        /// <summary>
        /// Connection string of the last database listing that succeeded; empty means none, so
        /// SearchDatabases connects again. Clearing it together with the database list forces a
        /// fresh listing on the next click.
        /// </summary>
        private string strCurrentConnection = "";

        /// <summary>
        /// Builds the controls, replaces the designer texts with translated ones and fills the
        /// frequency list. _bLoading is held true across this setup so no frequency panel is
        /// switched before a job is loaded.
        /// </summary>
        public ctlScheduler()
        {
            _bLoading = true;
            InitializeComponent();
            //*******************************************************
            //  Setting up translation
            tabDBConnection.Text = clsLanguage.getText("Database_Connection", "Database Connection");
            tabSchedule.Text = clsLanguage.getText("Backup", "Backup");
            tabTarget.Text = clsLanguage.getText("Backup_Folder", "Backup folder");
            lblJobName.Text = clsLanguage.getText("Job_Name", "Job Name");
            txtActive.Text = clsLanguage.getText("Enabled", "Enabled");
            lblDBServer.Text = clsLanguage.getText("Database_Server", "Database Server");
            lblDBLoginName.Text = clsLanguage.getText("DBLoginName", "Login Name");
            lblDBPassword.Text = clsLanguage.getText("DBPassword", "Password");
            lblDBDatabase.Text = clsLanguage.getText("Database", "Database");
            lblTimeout.Text = clsLanguage.getText("Timeout", "Timeout");
            lblMinutes.Text = clsLanguage.getText("Minutes", "Minutes");
            lblMessageDetail.Text = clsLanguage.getText("MessageDetail1", "Use this feature to set the amount of time before backup process will time out, " +
                "best practices will be to limit the amount of background processes and applications that are running while performing a backup.");
            btnCancel.Text = clsLanguage.getText("Cancel", "Cancel");
            btnApply.Text = clsLanguage.getText("Apply", "Apply");
            lblLocalPath.Text = clsLanguage.getText("LocalFullPath", "Required local full path of backup file");
            txtBKCopyFile.Text = clsLanguage.getText("MoveFile", "Move File after backup process ");
            lblBKPathTarget.Text = clsLanguage.getText("TargetFolderTomove", "New full path of backup file");
            groupCredentials.Text = clsLanguage.getText("Network_Credentials", "Network credentials");
            txtBKRequiresLogin.Text = clsLanguage.getText("Requires_Login", "Requires Login");
            lblBKCredentialDomain.Text = clsLanguage.getText("Domain", "Domain");
            lblBKCredentialUserName.Text = clsLanguage.getText("User_Name", "User Name");
            lblBKCredentialPassword.Text = clsLanguage.getText("Password", "Password");
            txtBKTargetDynamic.Text = clsLanguage.getText("Dynamic", "Dynamic");
            txtBKTargetRemove.Text = clsLanguage.getText("Remove_files_older_than", "Remove files older than");
            lblBKRemoveOlderThan.Text = clsLanguage.getText("Days", "Days");
            lblBNameFileNote.Text = clsLanguage.getText("FileName_Notes", "File Name: [DatabaseName]_YYYYMMDDHHMMSS.bak (Year, month, Day, hour, minutes, seconds)");
            txtBKTargetFixed.Text = clsLanguage.getText("Fixed", "Fixed");
            lblBKTagetFilenameFixed.Text = clsLanguage.getText("File_Name", "File name");
            groupTargetFile.Text = clsLanguage.getText("Target_File", "Target File");
            lblFrequency.Text = clsLanguage.getText("Frequency", "Frequency");
            //************************************************************

            txtDBServer.LostFocus += new EventHandler(txtDBServer_LostFocus);
            // items for the select frequency
            txtFrequency.Items.Add(new Library.ListItem((int)clsSchedules.Frequency.OneTimeOccurrence,
                                    clsLanguage.getText("One_Time_Occurrence", "One-Time occurrence")));
            // Each item's id is the integer of its clsSchedules.Frequency value;
            // showFrequencyControl, SaveChanges and LoadSchedule cast it back, so the ids must
            // stay in step with that enum.
            txtFrequency.Items.Add(new Library.ListItem((int)clsSchedules.Frequency.Daily, clsLanguage.getText("Daily", "Daily")));
            txtFrequency.Items.Add(new Library.ListItem((int)clsSchedules.Frequency.Weekly, clsLanguage.getText("Weekly", "Weekly")));
            txtFrequency.Items.Add(new Library.ListItem((int)clsSchedules.Frequency.Monthly, clsLanguage.getText("Monthly", "Monthly")));
            _bLoading = false;
            //  Set default status for controls and check boxes to be hiden unchecked
            //  to be modificable later after page has been loaded.
            txtBKRequiresLogin.Checked = false;
            // These defaults equal the designer's values, so no CheckedChanged handler fires here
            // and Apply stays disabled; they only take effect if the designer settings change.
            txtBKCopyFile.Checked = false;
            txtBKTargetDynamic.Checked = true;
            txtBKTargetFixed.Checked = false;
            txtBKTargetRemove.Checked = false;
        }

        /// <summary>
        /// Apply is enabled by every edit handler and disabled after a load or a successful save,
        /// so a disabled Apply means no pending edits. A save rejected by validation leaves Apply
        /// enabled, so IsSaved stays false.
        /// </summary>
        public bool IsSaved
        {
            get { return !btnApply.Enabled; }
        }

        /// <summary>
        /// Returns the job last passed to LoadSchedule, including values written into it by a
        /// successful save.
        /// </summary>
        public clsSchedules.eleSchedule oeleSchedule
        {
            get { return _eleSchedule; }
        }

        /// <summary>
        /// Saves the current job for a caller outside the control, by the same path as Apply;
        /// nothing is written when CheckLoadedInfo rejects the input, and the main list is
        /// refreshed with this job selected.
        /// </summary>
        public void Save()
        {
            SaveChanges(_eleSchedule.Name);
        }

        /// <summary>
        /// Shows a job in the controls. With pending edits it first saves them: silently when
        /// CreateNewTask is set, which then returns without showing oeleSchedule, or after a Yes/No
        /// question otherwise. The server list is rebuilt from detected servers and stored
        /// connections, the job's own values then overwrite those defaults, and Apply and Cancel
        /// are cleared at the end so the loaded state counts as saved.
        /// </summary>
        public void LoadSchedule(clsSchedules.eleSchedule oeleSchedule, bool CreateNewTask)
        {
            _bLoading = true;
            if (btnApply.Enabled)
            {
                if (CreateNewTask)
                {
                    // The held job is swapped for oeleSchedule only when its Title differs from
                    // the typed title; SaveChanges then writes the controls into whichever job
                    // _eleSchedule holds at that point.
                    if (_eleSchedule.Title != txtTitle.Text)
                    {
                        _eleSchedule = oeleSchedule;
                    }
                    // Returns right after saving, so oeleSchedule's values are not shown; if
                    // validation failed, the edits stay in the controls and Apply stays enabled.
                    SaveChanges(oeleSchedule.Name);
                    _bLoading = false;
                    return;
                }
                else
                {
                    if (MessageBox.Show(clsLanguage.getText("Do_You_Want_To_Save_The_Changes", "Do you want to save the changes?"),
                            clsLanguage.getText("There_Are_Unsaved_Changes", "There are unsaved changes"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            == DialogResult.Yes)
                    {
                        // The controls are written into the job still held in _eleSchedule, since
                        // it is replaced only below; oeleSchedule.Name only picks the row selected
                        // in the main list afterwards.
                        SaveChanges(oeleSchedule.Name);
                    }
                }
            }
            _eleSchedule = oeleSchedule;
            // An untitled job opens on the first tab.
            if (_eleSchedule.Title == "")
            {
                tabPages.SelectTab(0);
            }
            // Reads the title still shown from the previous job, before txtTitle is set below;
            // txtTitle_TextChanged recomputes it when the new title differs.
            txtActive.Enabled = txtTitle.Text != "";
            lblConnectionStatus.Text = clsLanguage.getText("Database_Disconnected", "Database Disconnected");
            lblConnectionStatus.ForeColor = Color.Gray;
            //**************************************************
            //      setting up database connection combobox data
            ArrayList colConnections = global.oSchedules.Connections;
            //   adding connections to the combobox Text property (db connection)
            txtDBServer.Items.Clear();
            // Detected servers: the host name inside a server name becomes (LOCAL) and the
            // instance is appended after a backslash. Example: host pc1, ServerName pc1,
            // InstanceName SQLEXPRESS gives (LOCAL)\SQLEXPRESS; an empty instance gives just
            // (LOCAL).
            if (global.oTableSQLServers != null)
            {
                for (int intRow = 0; intRow < global.oTableSQLServers.Rows.Count; intRow++)
                {
                    string strInstance = Library.DB_ReadString(global.oTableSQLServers.Rows[intRow]["InstanceName"]);
                    string strServer = Library.DB_ReadString(global.oTableSQLServers.Rows[intRow]["ServerName"]).ToUpper();
                    strServer = strServer.Replace(System.Net.Dns.GetHostName().ToUpper(), "(LOCAL)");
                    if (strInstance == "")
                    {
                        txtDBServer.Items.Add(strServer);
                    }
                    else
                    {
                        txtDBServer.Items.Add(strServer + "\\" + strInstance);
                    }
                }
            }
            // Stored connections are added after the detected servers using the same host-name
            // rule; a Default one sets the server text and its credentials, and if several qualify
            // the last one wins.
            for (int intConnections = 0; intConnections < colConnections.Count; intConnections++)
            {
                clsSchedules.eleConnection oConnection = (clsSchedules.eleConnection)colConnections[intConnections];
                string strDBServer = oConnection.DBServer.ToUpper().Replace(System.Net.Dns.GetHostName().ToUpper(), "(LOCAL)");
                // FindStringExact ignores case, so a stored connection is skipped (and its Default
                // credentials are not applied) only when the same server is listed already.
                if (txtDBServer.FindStringExact(strDBServer) < 0)
                {
                    txtDBServer.Items.Add(strDBServer);
                    if (oConnection.Default)
                    {
                        txtDBServer.Text = strDBServer;
                        txtDBPassword.Text = oConnection.DBPassword;
                        txtDBLoginName.Text = oConnection.DBLoginName;
                    }
                }
            }
            //  selecting the Server and Instance from the list available 
            //      (localhost by default)
            if (txtDBServer.Text == "")
            {
                // Fallback when no Default connection set the server. FindString matches items
                // that start with the text, ignoring case, so (LOCAL) or (LOCAL)\INSTANCE is taken
                // first; the loop then accepts (LOCAL) anywhere in an item.
                int intIndex = txtDBServer.FindString("(LOCAL");
                if (intIndex >= 0)
                {
                    txtDBServer.Text = txtDBServer.Items[intIndex].ToString();
                }
                else
                {
                    for (int intItem = 0; intItem < txtDBServer.Items.Count; intItem++)
                    {
                        if (txtDBServer.Items[intItem].ToString().ToUpper().IndexOf("(LOCAL)") >= 0)
                        {
                            txtDBServer.Text = txtDBServer.Items[intItem].ToString();
                            break;
                        }
                    }
                }
            }
            //***************************************
            //  Setting up the rest of data controls
            // DB connection tab
            txtTitle.Text = _eleSchedule.Title;
            // A job with its own server overrides the defaults chosen above. Its database name is
            // added as an item because the database box is a DropDownList, whose Text only takes a
            // value already among the items; it is added after login and password, whose
            // TextChanged handlers clear that list.
            if (_eleSchedule.DBServer != "")
            {
                txtDBServer.Text = _eleSchedule.DBServer;
                txtDBLoginName.Text = _eleSchedule.DBLoginName;
                txtDBPassword.Text = _eleSchedule.DBPassword;
                txtDBDatabase.Items.Add(_eleSchedule.DBDatabase);
            }
            txtDBDatabase.Text = _eleSchedule.DBDatabase;
            //BKPath Tab
            txtBKPathTarget.Text = _eleSchedule.BKPathTarget;
            txtBKPathLocal.Text = _eleSchedule.BKPathLocal;
            // Must lie within 5 to 120, the range set in the designer, since NumericUpDown throws
            // on a Value outside Minimum and Maximum.
            txtDBTimeout.Value = _eleSchedule.DBTimeOut;
            txtBKCredentialDomain.Text = _eleSchedule.BKCredentialDomain;
            txtBKCredentialUserName.Text = _eleSchedule.BKCredentialUserName;
            txtBKCredentialPassword.Text = _eleSchedule.BKCredentialPassword;
            txtBKCopyFile.Checked = _eleSchedule.BKCopyFile;
            txtBKRequiresLogin.Checked = _eleSchedule.BKRequiresLogin;
            // Both radio buttons are set explicitly; the Dynamic handler, fired when its state
            // changes, enables either the removal settings or the fixed file name fields.
            txtBKTargetDynamic.Checked = _eleSchedule.BKTargetDynamic;
            txtBKTargetFixed.Checked = !_eleSchedule.BKTargetDynamic;
            txtBKTargetRemove.Checked = _eleSchedule.BKTargetRemove;
            // Same rule as the timeout, with the range 1 to 365 days.
            txtBKRemoveOlderThan.Value = _eleSchedule.BKRemoveOlderThan;
            txtBKTagetFilenameFixed.Text = _eleSchedule.BKTagetFilenameFixed;
            // Backup Tab
            //  selecting the current option from the list available
            txtFrequency.SelectedIndex = 0;
            for (int intFrequency = 0; intFrequency < txtFrequency.Items.Count; intFrequency++)
            {
                if ((int)oeleSchedule.SC_Frequency == ((Library.ListItem)txtFrequency.Items[intFrequency]).id)
                {
                    txtFrequency.SelectedIndex = intFrequency;
                    break;
                }
            }
            // The shared SC_ values go into all four frequency panels, so switching the frequency
            // afterwards shows the stored timing in the new panel; on save only the panel matching
            // the frequency is read back.
            txtScheduleOneTime.StartBoundary = _eleSchedule.SC_StartBoundary;
            txtScheduleDaily.RecurEvery = _eleSchedule.SC_RecurEvery;
            txtScheduleDaily.StartBoundary = _eleSchedule.SC_StartBoundary;
            txtScheduleDaily.HasEndBoundary = _eleSchedule.SC_HasEndBoundary;
            txtScheduleDaily.EndBoundary = _eleSchedule.SC_EndBoundary;
            txtScheduleDaily.OccursOnce = _eleSchedule.SC_OccursOnce;
            txtScheduleDaily.OccursOnceAtTime = _eleSchedule.SC_OccursOnceAtTime;
            txtScheduleDaily.OccursEveryCounter = _eleSchedule.SC_OccursEveryCounter;
            txtScheduleDaily.OccursEveryUnits = _eleSchedule.SC_OccursEveryUnits;
            txtScheduleDaily.StartingAt = _eleSchedule.SC_StartingAt;
            txtScheduleDaily.EndingAt = _eleSchedule.SC_EndingAt;
            txtScheduleWeekly.WeekDays = _eleSchedule.WeeekDays;
            txtScheduleWeekly.StartBoundary = _eleSchedule.SC_StartBoundary;
            txtScheduleWeekly.HasEndBoundary = _eleSchedule.SC_HasEndBoundary;
            txtScheduleWeekly.EndBoundary = _eleSchedule.SC_EndBoundary;
            txtScheduleWeekly.OccursOnce = _eleSchedule.SC_OccursOnce;
            txtScheduleWeekly.OccursOnceAtTime = _eleSchedule.SC_OccursOnceAtTime;
            txtScheduleWeekly.OccursEveryCounter = _eleSchedule.SC_OccursEveryCounter;
            txtScheduleWeekly.OccursEveryUnits = _eleSchedule.SC_OccursEveryUnits;
            txtScheduleWeekly.StartingAt = _eleSchedule.SC_StartingAt;
            txtScheduleWeekly.EndingAt = _eleSchedule.SC_EndingAt;
            txtScheduleMonthly.OccursDay = _eleSchedule.OccursDay;
            txtScheduleMonthly.StartBoundary = _eleSchedule.SC_StartBoundary;
            txtScheduleMonthly.HasEndBoundary = _eleSchedule.SC_HasEndBoundary;
            txtScheduleMonthly.EndBoundary = _eleSchedule.SC_EndBoundary;
            txtScheduleMonthly.OccursOnce = _eleSchedule.SC_OccursOnce;
            txtScheduleMonthly.OccursOnceAtTime = _eleSchedule.SC_OccursOnceAtTime;
            txtScheduleMonthly.OccursEveryCounter = _eleSchedule.SC_OccursEveryCounter;
            txtScheduleMonthly.OccursEveryUnits = _eleSchedule.SC_OccursEveryUnits;
            txtScheduleMonthly.StartingAt = _eleSchedule.SC_StartingAt;
            txtScheduleMonthly.EndingAt = _eleSchedule.SC_EndingAt;
            //  special control tasked for this schedule 
            txtActive.Checked = _eleSchedule.Active;
            //  Buttons for action 
            btnApply.Enabled = false;
            // Every assignment above may have fired an edit handler that enabled Apply and Cancel;
            // clearing both here marks the loaded job as unchanged, which IsSaved and the
            // unsaved-changes prompt rely on.
            btnCancel.Enabled = false;
            // _bLoading must be false before showFrequencyControl runs, or the panels would be
            // left as they were.
            _bLoading = false;
            //  panel for scheduling to display the features for the specified time
            showFrequencyControl();
        }

        /// <summary>
        /// Leaving the server box after typing fills the stored credentials, as choosing a server
        /// from the list does.
        /// </summary>
        private void txtDBServer_LostFocus(object sender, EventArgs e)
        {
            LoadDBServer();
        }
        /// <summary>
        /// Copies the database, login and password of the stored connection for the server text.
        /// Setting login or password fires their handlers, which clear the database list and the
        /// remembered connection.
        /// </summary>
        private void LoadDBServer()
        {
            clsSchedules.eleConnection oConnection = global.oSchedules.getConnection(txtDBServer.Text);
            // Fields are filled only when the typed server matches a stored connection, ignoring
            // case; the status is reset in any case because the credentials may now differ.
            if (txtDBServer.Text.ToUpper() == oConnection.DBServer.ToUpper())
            {
                txtDBDatabase.Text = oConnection.DBDatabase;
                txtDBLoginName.Text = oConnection.DBLoginName;
                txtDBPassword.Text = oConnection.DBPassword;
            }
            lblConnectionStatus.Text = clsLanguage.getText("Database_Disconnected", "Database Disconnected");
            lblConnectionStatus.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Saves into the current job and reselects it in the main list.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            SaveChanges(_eleSchedule.Name);
        }

        /// <summary>
        /// Checks required fields in a fixed order: job name, server, login, password and local
        /// path, then the move target only when moving is on, its network credentials only when
        /// login is also required, and the fixed file name only for fixed naming. Each check runs
        /// only while bValid is true, so only the first gap is reported and focused. Example: a
        /// blank job name and a blank server show only the job name message, with focus on the
        /// title.
        /// </summary>
        private bool CheckLoadedInfo()
        {
            bool bValid = true;
            string strError = "";
            if (bValid && txtTitle.Text.Trim() == "")
            {
                strError = clsLanguage.getText("Enter_Job_Name", "Please, enter a Job Name");
                // The title lies outside the tab control, so only focus moves.
                txtTitle.Focus();
                bValid = false;
            }
            if (bValid && txtDBServer.Text.Trim() == "")
            {
                strError = clsLanguage.getText("Enter_Database_Server_Name", "Please, enter a Database Server Name");
                tabPages.SelectTab(tabDBConnection.Name);
                txtDBServer.Focus();
                bValid = false;
            }
            if (bValid && txtDBLoginName.Text.Trim() == "")
            {
                strError = clsLanguage.getText("Enter_Database_Login_Name", "Please, enter Database Login Name");
                tabPages.SelectTab(tabDBConnection.Name);
                txtDBLoginName.Focus();
                bValid = false;
            }
            if (bValid && txtDBPassword.Text.Trim() == "")
            {
                strError = clsLanguage.getText("Enter_Database_Login_Password", "Please, enter a Password for the Database Login");
                tabPages.SelectTab(tabDBConnection.Name);
                txtDBPassword.Focus();
                bValid = false;
            }
            if (bValid && txtBKPathLocal.Text.Trim() == "")
            {
                strError = clsLanguage.getText("Enter_Backup_Path", "Please, enter the Path where the backup will be stored");
                tabPages.SelectTab(tabTarget.Name);
                txtBKPathLocal.Focus();
                bValid = false;
            }
            // The move settings count only when moving is on; otherwise whatever those disabled
            // fields hold is not checked.
            if (txtBKCopyFile.Checked)
            {
                if (bValid && txtBKPathTarget.Text.Trim() == "")
                {
                    strError = clsLanguage.getText("Enter_Backup_Path_Copy", "Please, enter the Path where you want to move the backup");
                    tabPages.SelectTab(tabTarget.Name);
                    txtBKPathTarget.Focus();
                    bValid = false;
                }
                if (txtBKRequiresLogin.Checked)
                {
                    if (bValid && txtBKCredentialDomain.Text.Trim() == "")
                    {
                        strError = clsLanguage.getText("Missing_Domain_Credentials", "Missing the Domain in the credential for the network access");
                        tabPages.SelectTab(tabTarget.Name);
                        txtBKCredentialDomain.Focus();
                        bValid = false;
                    }
                    if (bValid && txtBKCredentialUserName.Text.Trim() == "")
                    {
                        strError = clsLanguage.getText("Missing_UserName_Credentials", "Missing the User Name in the credential for the network access");
                        tabPages.SelectTab(tabTarget.Name);
                        txtBKCredentialUserName.Focus();
                        bValid = false;
                    }
                    if (bValid && txtBKCredentialPassword.Text.Trim() == "")
                    {
                        strError = clsLanguage.getText("Missing_Password_Credentials", "Missing the Password in the credential for the network access");
                        tabPages.SelectTab(tabTarget.Name);
                        txtBKCredentialPassword.Focus();
                        bValid = false;
                    }
                }
            }
            //  Obligatory selections
            if (txtBKTargetFixed.Checked)
            {
                // A fixed name is required only when fixed naming is selected.
                if (bValid && txtBKTagetFilenameFixed.Text.Trim() == "")
                {
                    strError = clsLanguage.getText("Missing_Fixed_FileName", "Missing the Fixed target file name");
                    tabPages.SelectTab(tabTarget.Name);
                    txtBKTagetFilenameFixed.Focus();
                    bValid = false;
                }
            }
            // One message box names the first missing item; the tab and focus were already moved
            // to its field.
            if (!bValid)
            {
                MessageBox.Show(strError, clsLanguage.getText("Missing_Obligatory_Information", "Missing obligatory information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bValid;
        }

        /// <summary>
        /// Validates, then copies the controls into _eleSchedule, re-registers its task, saves the
        /// schedule store and refreshes the main list with NameSelected selected. Nothing is
        /// changed when validation fails, and Apply stays enabled.
        /// </summary>
        private void SaveChanges(string NameSelected)
        {
            if (!CheckLoadedInfo())
            {
                return;
            }
            // The values are written into the held job object itself, so oeleSchedule shows them
            // from here on.
            _eleSchedule.Active = txtActive.Checked;
            _eleSchedule.Title = txtTitle.Text;
            _eleSchedule.DBDatabase = txtDBDatabase.Text;
            _eleSchedule.DBLoginName = txtDBLoginName.Text;
            _eleSchedule.DBPassword = txtDBPassword.Text;
            _eleSchedule.DBServer = txtDBServer.Text;
            _eleSchedule.DBTimeOut = Library.DB_ReadInt(txtDBTimeout.Value);
            //  backup tab
            if (txtBKCopyFile.Checked)
            {
                // Without moving, the local path is saved as the target too, so after this save
                // BKPathTarget names the folder where the backup ends up; the typed target is kept
                // only when moving is on.
                _eleSchedule.BKPathTarget = txtBKPathTarget.Text;
            }
            else
            {
                _eleSchedule.BKPathTarget = txtBKPathLocal.Text;
            }
            // The local path is saved whether or not moving is on.
            _eleSchedule.BKPathLocal = txtBKPathLocal.Text;
            _eleSchedule.BKCredentialDomain = txtBKCredentialDomain.Text;
            _eleSchedule.BKCredentialUserName = txtBKCredentialUserName.Text;
            _eleSchedule.BKCredentialPassword = txtBKCredentialPassword.Text;
            _eleSchedule.BKCopyFile = txtBKCopyFile.Checked;
            _eleSchedule.BKRequiresLogin = txtBKRequiresLogin.Checked;
            _eleSchedule.BKTargetDynamic = txtBKTargetDynamic.Checked;
            _eleSchedule.BKTargetRemove = txtBKTargetRemove.Checked;
            _eleSchedule.BKRemoveOlderThan = Library.DB_ReadInt(txtBKRemoveOlderThan.Value);
            _eleSchedule.BKTagetFilenameFixed = txtBKTagetFilenameFixed.Text;
            //  scheduling tab
            _eleSchedule.SC_Frequency = (clsSchedules.Frequency)((Library.ListItem)txtFrequency.SelectedItem).id;
            //  updating the selected frequency recurrence & timing values 
            switch (_eleSchedule.SC_Frequency)
            {
                // Only the panel for the chosen frequency is read; SC_ values that panel lacks
                // keep their previous contents. Example: a one-time job writes only
                // SC_StartBoundary, so an earlier daily timing stays stored.
                case clsSchedules.Frequency.OneTimeOccurrence:
                    _eleSchedule.SC_StartBoundary = txtScheduleOneTime.StartBoundary;
                    break;
                case clsSchedules.Frequency.Daily:
                    _eleSchedule.SC_RecurEvery = txtScheduleDaily.RecurEvery;
                    _eleSchedule.SC_StartBoundary = txtScheduleDaily.StartBoundary;
                    _eleSchedule.SC_HasEndBoundary = txtScheduleDaily.HasEndBoundary;
                    _eleSchedule.SC_EndBoundary = txtScheduleDaily.EndBoundary;
                    _eleSchedule.SC_OccursOnce = txtScheduleDaily.OccursOnce;
                    _eleSchedule.SC_OccursOnceAtTime = txtScheduleDaily.OccursOnceAtTime;
                    _eleSchedule.SC_OccursEveryCounter = txtScheduleDaily.OccursEveryCounter;
                    _eleSchedule.SC_OccursEveryUnits = txtScheduleDaily.OccursEveryUnits;
                    _eleSchedule.SC_StartingAt = txtScheduleDaily.StartingAt;
                    _eleSchedule.SC_EndingAt = txtScheduleDaily.EndingAt;
                    break;
                case clsSchedules.Frequency.Weekly:
                    _eleSchedule.SC_StartBoundary = txtScheduleWeekly.StartBoundary;
                    _eleSchedule.SC_HasEndBoundary = txtScheduleWeekly.HasEndBoundary;
                    _eleSchedule.SC_EndBoundary = txtScheduleWeekly.EndBoundary;
                    _eleSchedule.SC_OccursOnce = txtScheduleWeekly.OccursOnce;
                    _eleSchedule.SC_OccursOnceAtTime = txtScheduleWeekly.OccursOnceAtTime;
                    _eleSchedule.SC_OccursEveryCounter = txtScheduleWeekly.OccursEveryCounter;
                    _eleSchedule.SC_OccursEveryUnits = txtScheduleWeekly.OccursEveryUnits;
                    _eleSchedule.SC_StartingAt = txtScheduleWeekly.StartingAt;
                    _eleSchedule.SC_EndingAt = txtScheduleWeekly.EndingAt;
                    _eleSchedule.WeeekDays = txtScheduleWeekly.WeekDays;
                    break;
                case clsSchedules.Frequency.Monthly:
                    _eleSchedule.SC_StartBoundary = txtScheduleMonthly.StartBoundary;
                    _eleSchedule.SC_HasEndBoundary = txtScheduleMonthly.HasEndBoundary;
                    _eleSchedule.SC_EndBoundary = txtScheduleMonthly.EndBoundary;
                    _eleSchedule.SC_OccursOnce = txtScheduleMonthly.OccursOnce;
                    _eleSchedule.SC_OccursOnceAtTime = txtScheduleMonthly.OccursOnceAtTime;
                    _eleSchedule.SC_OccursEveryCounter = txtScheduleMonthly.OccursEveryCounter;
                    _eleSchedule.SC_OccursEveryUnits = txtScheduleMonthly.OccursEveryUnits;
                    _eleSchedule.SC_StartingAt = txtScheduleMonthly.StartingAt;
                    _eleSchedule.SC_EndingAt = txtScheduleMonthly.EndingAt;
                    _eleSchedule.OccursDay = txtScheduleMonthly.OccursDay;
                    break;
            }
            //  Update action path (arguments of execution when loadded by the task scheduler)
            _eleSchedule.AC_Arguments = "/Ex:" + _eleSchedule.Name;
            // The task runs this executable with /Ex: and the job name; the path of the running
            // assembly and the application base folder are both captured at save time.
            _eleSchedule.AC_Path = Assembly.GetExecutingAssembly().Location;
            _eleSchedule.AC_WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            //  saving changes
            global.oSchedules.SetNamedItem(_eleSchedule);
            // Any existing task for the job is removed first and recreated only when the job is
            // active, so unchecking Enabled leaves no scheduled task while the job stays in the
            // store.
            clsTaskSchedule.Delete(_eleSchedule);
            if (_eleSchedule.Active)
            {
                clsTaskSchedule.Add(_eleSchedule);
            }
            global.oSchedules.Save();
            btnApply.Enabled = false;
            // The refresh below casts ParentForm to frmMain, so this control must sit on that
            // form.
            btnCancel.Enabled = false;

            ((frmMain)this.ParentForm).FillListSchedules(NameSelected);
        }

        /// <summary>
        /// A server edit marks unsaved changes; unlike login and password it leaves the database
        /// list alone.
        /// </summary>
        private void txtDBServer_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// A new login invalidates the listed databases and the remembered connection, so the next
        /// click on the database box reconnects.
        /// </summary>
        private void txtDBLoginName_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
            txtDBDatabase.Items.Clear();
            strCurrentConnection = "";
        }

        /// <summary>
        /// Same effect as the login handler.
        /// </summary>
        private void txtDBPassword_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
            txtDBDatabase.Items.Clear();
            strCurrentConnection = "";
        }

        /// <summary>
        /// Enabled can only be ticked once the job has a title.
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
            txtActive.Enabled = txtTitle.Text != "";
        }

        /// <summary>
        /// Also fires during LoadSchedule, where showFrequencyControl returns at once.
        /// </summary>
        private void txtFrequency_SelectedValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
            showFrequencyControl();
        }

        /// <summary>
        /// The four panels overlap at the same spot, so at most one is shown: all are hidden, then
        /// the one matching the selected item's id is shown. Skipped while _bLoading is true, and
        /// relies on an item being selected.
        /// </summary>
        private void showFrequencyControl()
        {
            if (!_bLoading)
            {
                //  making invisible all frequency controls
                txtScheduleOneTime.Visible = false;
                txtScheduleDaily.Visible = false;
                txtScheduleWeekly.Visible = false;
                txtScheduleMonthly.Visible = false;
                switch ((clsSchedules.Frequency)((Library.ListItem)txtFrequency.SelectedItem).id)
                {
                    case clsSchedules.Frequency.OneTimeOccurrence:
                        txtScheduleOneTime.Visible = true;
                        break;
                    case clsSchedules.Frequency.Daily:
                        txtScheduleDaily.Visible = true;
                        break;
                    case clsSchedules.Frequency.Weekly:
                        txtScheduleWeekly.Visible = true;
                        break;
                    case clsSchedules.Frequency.Monthly:
                        txtScheduleMonthly.Visible = true;
                        break;
                }
            }
        }

        private void txtScheduleOneTime_ValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtScheduleDaily_ValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Picking a server fills its stored credentials, then drops the database list and
        /// remembered connection so the next database click lists that server's databases.
        /// </summary>
        private void txtDBServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDBServer();
            txtDBDatabase.Items.Clear();
            strCurrentConnection = "";
        }

        /// <summary>
        /// Lists the server's databases through master with the typed credentials. A connection
        /// string equal to the last one that connected returns true without reconnecting, until
        /// the database list is cleared (a job added or opened, a server chosen, the login or
        /// password changed), which forgets it.
        /// </summary>
        private bool SearchDatabases()
        {
            string strConnection = global.getStringDBConnection(txtDBServer.Text, "master", txtDBLoginName.Text, txtDBPassword.Text);
            if (strCurrentConnection == strConnection)
            {
                return true;
            }
            // The string is remembered before connecting, and forgotten again when the attempt
            // fails, so the next click tries again.
            strCurrentConnection = strConnection;
            bool bReturn = false;
            // The wait cursor goes on the parent form, and DoEvents lets the Connecting text paint
            // before the blocking connect.
            Cursor previousCursor = this.ParentForm.Cursor;
            this.ParentForm.Cursor = Cursors.WaitCursor;
            lblConnectionStatus.Text = clsLanguage.getText("Connecting", "Connecting") + "...";
            Application.DoEvents();
            try
            {
                // The old selection is remembered so it can be reselected in the new list, or put
                // back alone when nothing is listed.
                string strDatabaseOld = txtDBDatabase.Text;
                txtDBDatabase.Items.Clear();
                using (DataBaseSQL oDataBaseSQL = new DataBaseSQL(strConnection))
                {
                    try
                    {
                        DataTable oTable = oDataBaseSQL.getDatabases();
                        for (int intIndex = 0; intIndex < oTable.Rows.Count; intIndex++)
                        {
                            string strDatabase = Library.DB_ReadString(oTable.Rows[intIndex]["DATABASE_NAME"]);
                            // Only names beginning with these prefixes are listed unless
                            // global.AllDatabases is set.
                            if (Library.StrLeft(strDatabase, 5).ToUpper() == "QCDAO" ||
                                Library.StrLeft(strDatabase, 9).ToUpper() == "PRIVINOR_" || global.AllDatabases)
                            {
                                // A name is reselected when it equals the old one ignoring case;
                                // for example an old Qcdao_Main selects QCDAO_MAIN.
                                int intListIndex = txtDBDatabase.Items.Add(strDatabase);
                                if (strDatabaseOld.ToUpper() == strDatabase.ToUpper())
                                {
                                    txtDBDatabase.SelectedIndex = intListIndex;
                                }
                            }
                        }
                        lblConnectionStatus.Text = clsLanguage.getText("Connected", "Connected");
                        lblConnectionStatus.ForeColor = Color.Green;
                        // Only a successful listing is stored as a connection, with the database
                        // chosen at that moment, and the schedule store is saved right away, apart
                        // from Apply.
                        global.oSchedules.AddConnection(new clsSchedules.eleConnection(txtDBServer.Text,
                            txtDBLoginName.Text, txtDBPassword.Text, txtDBDatabase.Text));
                        global.oSchedules.Save();
                        bReturn = true;
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        // The error text is shown in red in the status label and bReturn stays
                        // false.
                        lblConnectionStatus.Text = clsError.getErrorMessage(ex);
                        lblConnectionStatus.ForeColor = Color.Red;
                    }
                    catch (Exception ex)
                    {
                        lblConnectionStatus.Text = clsError.getErrorMessage(ex);
                        lblConnectionStatus.ForeColor = Color.Red;
                    }
                }
                // When the list is empty, from an error or because no name passed the filter, the
                // old name becomes the only item so the DropDownList keeps showing it.
                if (txtDBDatabase.Items.Count == 0) {
                    txtDBDatabase.Items.Add(strDatabaseOld);
                    txtDBDatabase.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Errors from creating or disposing the connection object, outside the inner try,
                // land here.
                lblConnectionStatus.Text = clsError.getErrorMessage(ex);
                lblConnectionStatus.ForeColor = Color.Red;
            }
            if (!bReturn)
            {
                strCurrentConnection = "";
            }
            // The cursor is put back after both success and caught failures.
            this.ParentForm.Cursor = previousCursor;
            return bReturn;
        }

        private void txtDBDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Clearing Apply first makes LoadSchedule skip its unsaved-changes prompt, so the stored
        /// values of the same job replace the edits.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnApply.Enabled = false;
            btnCancel.Enabled = false;
            LoadSchedule(_eleSchedule, false);
        }

        private void txtActive_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtBKPath_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtScheduleWeekly_ValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtScheduleMonthly_ValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Opens in the current target folder when one is typed; a chosen folder replaces the text,
        /// which fires TextChanged and marks unsaved changes. Dispose releases the dialog.
        /// </summary>
        private void btnOpenFileDialogTarget_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog oFileDialog = new FolderBrowserDialog();
            oFileDialog.ShowNewFolderButton = true;
            //  setting default directory path if not deffined
            if (txtBKPathTarget.Text != "")
            {
                oFileDialog.SelectedPath = txtBKPathTarget.Text;
            }
            if (oFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtBKPathTarget.Text = oFileDialog.SelectedPath;
            }
            oFileDialog.Dispose();
        }

        private void txtBKPathTarget_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtBKPathLocal_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtBKCredentialUserName_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtBKCredentialPassword_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Moving enables the target folder, its browse button and the credentials group; while the
        /// group is disabled its inner fields are unusable whatever their own Enabled says.
        /// </summary>
        private void txtBKCopyFile_CheckedChanged(object sender, EventArgs e)
        {
            lblBKPathTarget.Enabled = txtBKCopyFile.Checked;
            txtBKPathTarget.Enabled = txtBKCopyFile.Checked;
            groupCredentials.Enabled = txtBKCopyFile.Checked;
            btnOpenFileDialogTarget.Enabled = txtBKCopyFile.Checked;
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// The inner credential fields follow Requires login, and are usable only while the group
        /// is enabled too, that is while moving is on.
        /// </summary>
        private void txtBKRequiresLogin_CheckedChanged(object sender, EventArgs e)
        {
            lblBKCredentialDomain.Enabled = txtBKRequiresLogin.Checked;
            txtBKCredentialDomain.Enabled = txtBKRequiresLogin.Checked;
            lblBKCredentialUserName.Enabled = txtBKRequiresLogin.Checked;
            lblBKCredentialPassword.Enabled = txtBKRequiresLogin.Checked;
            txtBKCredentialUserName.Enabled = txtBKRequiresLogin.Checked;
            txtBKCredentialPassword.Enabled = txtBKRequiresLogin.Checked;
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtDBTimeout_ValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtBKCredentialDomain_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Unchecking Dynamic, which selecting Fixed does, also fires this handler, so it sets the
        /// controls for both choices. Removal of old files is offered only for dynamic names, and
        /// the days box only when removal is ticked too. Example: Fixed selected with removal
        /// ticked leaves the check box and days disabled and enables the fixed name box and the
        /// .bak label.
        /// </summary>
        private void txtBKTargetDynamic_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
            txtBKTargetRemove.Enabled = txtBKTargetDynamic.Checked;
            txtBKRemoveOlderThan.Enabled = txtBKTargetDynamic.Checked && txtBKTargetRemove.Checked;
            lblBKRemoveOlderThan.Enabled = txtBKTargetDynamic.Checked && txtBKTargetRemove.Checked;
            lblBNameFileNote.Enabled = txtBKTargetDynamic.Checked;
            lblBKTagetFilenameFixed.Enabled = !txtBKTargetDynamic.Checked;
            txtBKTagetFilenameFixed.Enabled = !txtBKTargetDynamic.Checked;
            txtBKTagetFilenameExensionFixed.Enabled = !txtBKTargetDynamic.Checked;
        }

        /// <summary>
        /// The days stay disabled under fixed naming even when removal is ticked.
        /// </summary>
        private void txtBKTargetRemove_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
            txtBKRemoveOlderThan.Enabled = txtBKTargetDynamic.Checked && txtBKTargetRemove.Checked;
            lblBKRemoveOlderThan.Enabled = txtBKTargetDynamic.Checked && txtBKTargetRemove.Checked;
        }

        /// <summary>
        /// Only marks changes; the enabling is done by the Dynamic handler, which fires along with
        /// it.
        /// </summary>
        private void txtBKTargetFixed_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtBKRemoveOlderThan_ValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void txtBKTagetFilenameFixed_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Same as the target browser, for the local backup folder.
        /// </summary>
        private void btnOpenFileDialogLocal_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog oFileDialog = new FolderBrowserDialog();
            oFileDialog.ShowNewFolderButton = true;
            //  setting default directory path if not deffined
            if (txtBKPathLocal.Text != "")
            {
                oFileDialog.SelectedPath = txtBKPathLocal.Text;
            }
            if (oFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtBKPathLocal.Text = oFileDialog.SelectedPath;
            }
            oFileDialog.Dispose();
        }

        private void tabDBConnection_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking the database box lists the server's databases; on failure focus moves to the
        /// login name.
        /// </summary>
        private void txtDBDatabase_Click(object sender, EventArgs e)
        {
            if (!SearchDatabases())
                txtDBLoginName.Focus();
        }
    }
}
