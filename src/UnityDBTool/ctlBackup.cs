/*
 * A Windows Forms user control that lets the user pick a SQL Server, enter a login and password,
 * choose a database, and back that database up to a local file without freezing the UI. The
 * constructor fills the server combo from global.oTableSQLServers and the saved connections in
 * global.oSchedules and picks a default server. Clicking the database combo runs SearchDatabases,
 * which lists the databases through master and saves the connection. Any edit to the server, login
 * or password clears that list and the cached connection string. cmdRun_Click runs BackupDB on a
 * worker thread through delegate BeginInvoke, then polls progress until AfterBackupDB hides the
 * bar; worker-side UI changes go through the Invoke-marshalling helpers.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;
using System.Threading;

namespace UnityDBTool
{
    public partial class ctlBackup : UserControl
    {
        /// <summary>
        /// Log file that BackupDB and AfterBackupDB append their start, target, failure and success
        /// lines to through Log.Write.
        /// </summary>
        const string strFileNameLog = "BK_BACKUP.log";

        public ctlBackup()
        {
            InitializeComponent();
            // Each caption is replaced by the clsLanguage.getText result for its key, with the
            // English text passed as the second argument.
            groupDatabase.Text = clsLanguage.getText("Backup_Database", "Backup Database");
            lblDBServer.Text = clsLanguage.getText("Database_Server", "Database Server");
            lblDBLoginName.Text = clsLanguage.getText("DBLoginName", "Login Name");
            lblDBPassword.Text = clsLanguage.getText("DBPassword", "Password");
            lblDBDatabase.Text = clsLanguage.getText("Database", "Database");
            lblLocalFullPath.Text = clsLanguage.getText("LocalFullPath", "Required local full path of backup file");
            lblTimeout.Text = clsLanguage.getText("Timeout", "Timeout");
            lblMinutes.Text = clsLanguage.getText("Minutes", "Minutes");
            lblMessageDetail.Text = clsLanguage.getText("MessageDetail1", "Use this feature to set the amount of time before backup process will time out, best practices will be to limit the amount of background processes and applications that are running while performing a backup.");
            cmdRun.Text = clsLanguage.getText("Execute_Backup", "Execute Backup");

            // Saved connections, read again below to add servers the SQL Server table lacks and to
            // apply the one marked Default.
            ArrayList lstConnections = global.oSchedules.Connections;

            //Fill Database Servers in Combo
            txtDBServer.Items.Clear();
            // With no server table loaded, the combo is filled only from the saved connections.
            if (global.oTableSQLServers != null)
            {
                for (int iRow = 0; iRow < global.oTableSQLServers.Rows.Count; iRow++)
                {
                    string strInstanceName = Library.DB_ReadString(global.oTableSQLServers.Rows[iRow]["InstanceName"]);
                    string strServerName = Library.DB_ReadString(global.oTableSQLServers.Rows[iRow]["ServerName"]).ToUpper();
                    // The comparison is done in upper case, so host "pc1" with instance
                    // "SQLEXPRESS" becomes "(LOCAL)\SQLEXPRESS" whatever case the source used.
                    strServerName = strServerName.Replace(System.Net.Dns.GetHostName().ToUpper(), "(LOCAL)");
                    // An empty instance name is the default instance, listed by server name alone.
                    if (strInstanceName == "")
                    {
                        txtDBServer.Items.Add(strServerName);
                    }
                    else
                    {
                        txtDBServer.Items.Add(strServerName + "\\" + strInstanceName);
                    }
                }
            }

            lblConnectionStatus.Text = clsLanguage.getText("Database_Disconnected", "Database Disconnected");
            lblConnectionStatus.ForeColor = System.Drawing.Color.Gray;

            for (int iRow = 0; iRow < lstConnections.Count; iRow++)
            {
                clsSchedules.eleConnection oConnection = (clsSchedules.eleConnection)lstConnections[iRow];

                // Saved server names are normalized the same way as the table rows so the
                // duplicate check below compares like with like.
                string strDBServerTemp = oConnection.DBServer.ToUpper().Replace(System.Net.Dns.GetHostName().ToUpper(), "(LOCAL)");
                // FindStringExact ignores case. A saved server is skipped, and its Default
                // settings are not applied, only when the same entry is listed already.
                if (txtDBServer.FindStringExact(strDBServerTemp) < 0)
                {
                    txtDBServer.Items.Add(strDBServerTemp);

                    // If several new entries are marked Default, the last one in the list wins,
                    // because each overwrites the server text and credentials.
                    if (oConnection.Default)
                    {
                        txtDBServer.Text = strDBServerTemp;
                        txtDBPassword.Text = oConnection.DBPassword;
                        txtDBLoginName.Text = oConnection.DBLoginName;
                    }
                }
            }

            // With no default applied, an item starting with "(LOCAL" is preferred (FindString
            // matches a prefix, ignoring case); otherwise the first item containing "(LOCAL)"
            // anywhere is used, and if none exists the server text stays empty.
            if (txtDBServer.Text == "")
            {
                int iPos = txtDBServer.FindString("(LOCAL");
                if (iPos >= 0)
                {
                    txtDBServer.Text = txtDBServer.Items[iPos].ToString();
                }
                else
                {
                    for (int iPosDB = 0; iPosDB < txtDBServer.Items.Count; iPosDB++)
                    {
                        if (txtDBServer.Items[iPosDB].ToString().ToUpper().IndexOf("(LOCAL)") >= 0)
                        {
                            txtDBServer.Text = txtDBServer.Items[iPosDB].ToString();
                            break;
                        }
                    }
                }
            }
        }

         #region ====== Variables ======
        /// <summary>
        /// Signature of BackupDB, so it can be started with BeginInvoke and finished with
        /// EndInvoke; DBTimeout is in minutes.
        /// </summary>
        private delegate bool DatabaseBackupRunner(string strDBServer, string strDBDatabase, string strDBLoginName, string strDBPassword, string strBKPathLocal, int DBTimeout);

        /// <summary>
        /// These callbacks let the helper methods call themselves again through Control.Invoke when
        /// reached from the worker thread.
        /// </summary>
        private delegate void SetWaitStatusCallback(bool setWaitStatus);
        private delegate void ShowMessageCallback(string strMessage, string Title, MessageBoxButtons oMessageBoxButtons, MessageBoxIcon oMessageBoxIcon);
        private delegate void SetProgressBarCallback(int Value);
        #endregion

        #region "--- SearchDatabases ---"

        /// <summary>
        /// Master connection string of the last search still in effect; empty means the next search
        /// must connect again.
        /// </summary>
        string strCurrentConnection = "";
        /// <summary>
        /// Returns true when the databases were listed, or when the same connection string was
        /// already listed, and false on any error.
        /// </summary>
        private bool SearchDatabases()
        {
            // The list is read through master so it works whatever database is currently selected.
            string strDBConnection = global.getStringDBConnection(txtDBServer.Text, "master", txtDBLoginName.Text, txtDBPassword.Text);

            // This caches on the full master connection string, so a repeated click with the same
            // server, login and password does not reconnect. The cache is set before the attempt
            // and forgotten again when it fails, so the next click tries again.
            if (strCurrentConnection == strDBConnection)
            {//It's the same that the last time recently.
                return true;
            }
            strCurrentConnection = strDBConnection;

            bool bSuccessfully = false;

            //== Setting wait mouse and connection status
            Cursor currCursor = this.ParentForm.Cursor;
            // The parent form's cursor is saved and put back at the end, so the control must be
            // hosted in a form.
            this.ParentForm.Cursor = Cursors.WaitCursor;
            lblConnectionStatus.Text = clsLanguage.getText("Connecting", "Connecting") + "...";
            // DoEvents lets the "Connecting..." text paint before the blocking connection attempt.
            Application.DoEvents();

            try
            {
                // The previous choice is kept so it can be reselected, ignoring case, after the
                // list is rebuilt.
                string strCurrentDBDatabase = txtDBDatabase.Text;//Saves current
                txtDBDatabase.Items.Clear();

                using (DataBaseSQL oDataBaseSQL = new DataBaseSQL(strDBConnection))
                {
                    try
                    {
                        DataTable oDataTable = oDataBaseSQL.getDatabases();
                        for (int iPos = 0; iPos < oDataTable.Rows.Count; iPos++)
                        {
                            string strDatabaseTemp = Library.DB_ReadString(oDataTable.Rows[iPos]["DATABASE_NAME"]);
                            // Only names starting with QCDAO or PRIVINOR_ are listed, unless
                            // global.AllDatabases is set.
                            if ((Library.StrLeft(strDatabaseTemp, 5).ToUpper() == "QCDAO" ||
                                Library.StrLeft(strDatabaseTemp, 9).ToUpper() == "PRIVINOR_") ||
                                global.AllDatabases)
                            {
                                int iIndex = txtDBDatabase.Items.Add(strDatabaseTemp);
                                if (strCurrentDBDatabase.ToUpper() == strDatabaseTemp.ToUpper())
                                {
                                    txtDBDatabase.SelectedIndex = iIndex;
                                }
                            }
                        }

                        //== Saves the connection 
                        lblConnectionStatus.Text = clsLanguage.getText("Connected", "Connected");
                        lblConnectionStatus.ForeColor = System.Drawing.Color.Green;
                        //== Saves Connection settings
                        global.oSchedules.AddConnection(new clsSchedules.eleConnection(txtDBServer.Text,
                                                                                       txtDBLoginName.Text, txtDBPassword.Text,
                                                                                       txtDBDatabase.Text));
                        // The settings are saved after every successful listing, with whatever
                        // database text is selected at that moment.
                        global.oSchedules.Save();
                        //=================================
                        bSuccessfully = true;
                    }
                    catch (SqlException ex)
                    {
                        // Errors are shown in red in the status label instead of a dialog;
                        // catching them here still lets the empty-list fallback below run.
                        lblConnectionStatus.Text = clsError.getErrorMessage(ex);
                        lblConnectionStatus.ForeColor = System.Drawing.Color.Red;
                    }
                    catch (Exception ex)
                    {
                        lblConnectionStatus.Text = clsError.getErrorMessage(ex);
                        lblConnectionStatus.ForeColor = System.Drawing.Color.Red;
                    }
                }

                // When nothing was listed, through failure or no matching names, the previous text
                // is put back as the only item, so the selection is not lost; an empty previous
                // text adds an empty item.
                if (txtDBDatabase.Items.Count == 0)
                {
                    txtDBDatabase.Items.Add(strCurrentDBDatabase);
                    txtDBDatabase.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lblConnectionStatus.Text = clsError.getErrorMessage(ex);
                lblConnectionStatus.ForeColor = System.Drawing.Color.Red;
            }
            if (!bSuccessfully)
            {
                // Forgetting the cached string makes the next click on the database list try to
                // connect again.
                strCurrentConnection = "";
            }

            //== Restore wait mouse
            this.ParentForm.Cursor = currCursor;

            return bSuccessfully;
        }

        #endregion
        #region ====== "--- Events ---" ======

        #region "--- cmdRun_Click ---"

        private void cmdRun_Click(object sender, EventArgs e)
        {
            #region ====== Validations ======
            // The button is normally disabled by EnableProcessButton while either field is blank,
            // but both are checked again here before starting.
            if (txtDBDatabase.Text.Trim() == "")
            {
                MessageBox.Show(clsLanguage.getText("Missing_Database_Name", "Missing Database Name"));
                txtDBDatabase.Focus();
                return;
            }
            if (txtBKPathLocal.Text.Trim() == "")
            {
                MessageBox.Show(clsLanguage.getText("Missing_Local_Full_Path_Backup_File", "Missing 'Local full path of backup file'."));
                txtBKPathLocal.Focus();
                return;
            }
            #endregion

            //--- Works async
            // Run is disabled before the worker starts, so a second click can't start another
            // backup.
            cmdRun.Enabled = false;
            // BeginInvoke runs BackupDB on a thread-pool thread; AfterBackupDB is called on that
            // thread when it returns, and the "" state object is not read.
            DatabaseBackupRunner oBackupRunner = new DatabaseBackupRunner(BackupDB);
            oBackupRunner.BeginInvoke(txtDBServer.Text, txtDBDatabase.Text, txtDBLoginName.Text, txtDBPassword.Text, txtBKPathLocal.Text, (int)txtDBTimeout.Value,
                                new AsyncCallback(AfterBackupDB), "");

            // The bar is shown after the start; a completion posted earlier through Invoke is only
            // processed inside the DoEvents below, after Visible is already true.
            ctlProgressBar.Value = 0;
            ctlProgressBar.Visible = true;

            // A separate connection to master is used only to poll progress while the backup runs
            // on its own connection.
            string strDBConnection = global.getStringDBConnection(txtDBServer.Text, "master", txtDBLoginName.Text, txtDBPassword.Text);
            using (DataBaseSQL oDataBaseSQL = new DataBaseSQL(strDBConnection))
            {
                // The loop keeps the click handler alive and pumps messages until AfterBackupDB
                // hides the bar with SetProgressBar(-1). If that call is never reached, for
                // example when EndInvoke rethrows, the loop never ends. DoEvents lets other events
                // run inside this handler.
                while (ctlProgressBar.Visible)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    // A negative result leaves the bar as it is.
                    int Percent = oDataBaseSQL.PercentajeCompleted("Backup", txtDBDatabase.Text);
                    if (Percent >= 0)
                    {
                        SetProgressBar(Percent);
                    }
                }
            }
        }
        #endregion 
        #region "--- BackupDB ---"

        /// <summary>
        /// Runs on the worker thread and connects to the database being backed up. Returns true
        /// only when DBBackup reports success; any exception is shown in a dialog, logged and
        /// turned into false.
        /// </summary>
        bool BackupDB(string strDBServer, string strDBDatabase, string strDBLoginName, string strDBPassword, string strBKPathLocal, int DBTimeout)
        {
            // Disables Run and the file button and sets the wait cursor, marshalled to the UI
            // thread.
            setWaitStatus(true);
            Application.DoEvents();
            try
            {
                //... Connection to DB, to execute the backup
                string strDBConnection = global.getStringDBConnection(strDBServer, strDBDatabase, strDBLoginName, strDBPassword);

                Log.Write("", strFileNameLog, " ** " + clsLanguage.getText("Start_Backup", "Start Backup"));
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("Database_To_Backup", "Database To Backup") + ": " + strDBDatabase);
                // The password is masked by replacing its text in the logged connection string; an
                // empty password is skipped because String.Replace throws on an empty search
                // string.
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("DB_Connection", "DB Connection") + ": " + (string.IsNullOrEmpty(strDBPassword) ? strDBConnection : strDBConnection.Replace(strDBPassword, "****")));
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("Target_File", "Target File") + ": " + strBKPathLocal);

                Library.CheckPath(strBKPathLocal, true);

                using (DataBaseSQL oDataBaseSQL = new DataBaseSQL(strDBConnection))
                {
                    // The timeout is given in seconds, so the default 10 minutes becomes 600.
                    if (oDataBaseSQL.DBBackup(strDBDatabase, strBKPathLocal, DBTimeout*60))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // ShowMessage uses Invoke, so the worker waits here until the user closes the
                // dialog.
                ShowMessage(clsLanguage.getText("BACKUP_FAILED", "Backup FAILED")+" : " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("BACKUP_FAILED", "Backup FAILED") +": " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Completion callback on the worker thread. The AsyncResult yields the original delegate
        /// so EndInvoke can return BackupDB's result. A failed run gets no message here because
        /// BackupDB has already reported it.
        /// </summary>
        private void AfterBackupDB(IAsyncResult result)
        {
            AsyncResult async = (AsyncResult)result;
            DatabaseBackupRunner BackupRunner = (DatabaseBackupRunner)async.AsyncDelegate;
            if (BackupRunner.EndInvoke(result))
            {
                SetProgressBar(100);
                Log.Write("", strFileNameLog, " ** " + clsLanguage.getText("BACKUP_FINISHED_SUCCESSFULLY", "BACKUP FINISHED SUCCESSFULLY"));
                ShowMessage(clsLanguage.getText("BACKUP_FINISHED_SUCCESSFULLY", "BACKUP FINISHED SUCCESSFULLY"), clsLanguage.getText("Backup_Result", "Backup result"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // -1 hides the bar, which ends the polling loop in cmdRun_Click; this runs after both
            // success and failure.
            SetProgressBar(-1);
            setWaitStatus(false);
        }

        #endregion

        /// <summary>
        /// Invoke is synchronous, so the caller continues only after the controls are updated.
        /// Clearing the wait status always sets the Default cursor rather than the one the form had
        /// before.
        /// </summary>
        private void setWaitStatus(bool WaitStatus)
        {
            if (this.InvokeRequired)
            {
                SetWaitStatusCallback deleg = new SetWaitStatusCallback(setWaitStatus);
                this.Invoke(deleg, new object[] { WaitStatus });
            }
            else
            {
                cmdRun.Enabled = !WaitStatus;
                btnOpenFileDialog.Enabled = !WaitStatus;
                
                if (WaitStatus)
                {
                    this.ParentForm.Cursor = Cursors.WaitCursor;
                }
                else
                {
                    this.ParentForm.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// On the worker thread Invoke blocks until the dialog is closed, which holds the backup
        /// thread until the user responds.
        /// </summary>
        private void ShowMessage(string strMessage, string Title, MessageBoxButtons oMessageBoxButtons, MessageBoxIcon oMessageBoxIcon)
        {//Use in case it's called from another thread.
            if (this.InvokeRequired)
            {
                ShowMessageCallback deleg = new ShowMessageCallback(ShowMessage);
                this.Invoke(deleg, new object[] { strMessage, Title, oMessageBoxButtons, oMessageBoxIcon });
            }
            else
            {
                MessageBox.Show(this, strMessage, Title, oMessageBoxButtons, oMessageBoxIcon);
            }
        }

        /// <summary>
        /// -1 is a sentinel that hides the bar; any other value becomes the bar's Value, and the
        /// designer leaves the range at 0 to 100, so values outside it raise
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void SetProgressBar(int Value)
        {
            if (ctlProgressBar.InvokeRequired)
            {
                SetProgressBarCallback deleg = new SetProgressBarCallback(SetProgressBar);
                ctlProgressBar.Invoke(deleg, new object[] { Value });
            }
            else
            {
                if (Value == -1)
                {
                    ctlProgressBar.Visible = false;
                }
                else
                {
                    ctlProgressBar.Value = Value;
                }
            }
        }

        #region "---- OpenFileDialog ----"
        /// <summary>
        /// CheckFileExists is off so a new backup file name can be typed; an existing path is
        /// preloaded into the dialog.
        /// </summary>
        private void btnOpenFileDialog_Click(object sender, EventArgs e)
        {
            OpenFileDialog oOpenFileDialog = new OpenFileDialog();
            oOpenFileDialog.Multiselect = false;
            oOpenFileDialog.CheckFileExists = false;
            if (txtBKPathLocal.Text != "")
            {
                oOpenFileDialog.FileName = txtBKPathLocal.Text;
            }
            if (oOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtBKPathLocal.Text = oOpenFileDialog.FileName;
            }
        }
        #endregion

        /// <summary>
        /// A new server loads its saved settings and drops the database list and cached connection,
        /// so the next click on the list reconnects.
        /// </summary>
        private void txtDBServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDBServer();
            txtDBDatabase.Items.Clear();
            strCurrentConnection = "";
        }

        #region "-- LoadDBServer --"
        private void LoadDBServer()
        {
            clsSchedules.eleConnection oConnection = global.oSchedules.getConnection(txtDBServer.Text);
            // getConnection's result is applied only when its DBServer matches the text in the
            // combo, ignoring case.
            if (txtDBServer.Text.ToUpper() == oConnection.DBServer.ToUpper())
            {
                txtDBDatabase.Text = oConnection.DBDatabase;
                txtDBLoginName.Text = oConnection.DBLoginName;
                txtDBPassword.Text = oConnection.DBPassword;
            }
            // The status always returns to disconnected, even when no saved settings matched.
            lblConnectionStatus.Text = clsLanguage.getText("Database_Disconnected", "Database Disconnected");
            lblConnectionStatus.ForeColor = System.Drawing.Color.Gray;
        }
        #endregion

        /// <summary>
        /// Any login change invalidates the listed databases and the cache, forcing a fresh search
        /// on the next click.
        /// </summary>
        private void txtDBLoginName_TextChanged(object sender, EventArgs e)
        {
            lblConnectionStatus.Text = "";
            lblConnectionStatus.ForeColor = System.Drawing.Color.Gray;
            txtDBDatabase.Items.Clear();
            strCurrentConnection = "";
        }

        /// <summary>
        /// Same reset as for the login name, for password edits.
        /// </summary>
        private void txtDBPassword_TextChanged(object sender, EventArgs e)
        {
            lblConnectionStatus.Text = "";
            lblConnectionStatus.ForeColor = System.Drawing.Color.Gray;
            txtDBDatabase.Items.Clear();
            strCurrentConnection = "";
        }

        /// <summary>
        /// Databases are fetched only when the list is clicked; on failure focus moves to the login
        /// so the user can correct the credentials.
        /// </summary>
        private void txtDBDatabase_Click(object sender, EventArgs e)
        {
            if (!SearchDatabases())
            {
                txtDBLoginName.Focus();
            }
        }

        /// <summary>
        /// Choosing a database proposes a path on the first fixed drive, for example "C:\" and
        /// "QCDAO_X" give "C:\QCDAO_X.bak", replacing any path typed before; with no fixed drive
        /// the path is left as is.
        /// </summary>
        private void txtDBDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtDBDatabase.Text != "")
            {
                DriveInfo[] Drives = DriveInfo.GetDrives();
                foreach (DriveInfo Drive in Drives)
                {
                    if (Drive.DriveType == DriveType.Fixed)
                    {
                        txtBKPathLocal.Text = Drive.Name + txtDBDatabase.Text + ".bak";
                        break;
                    }
                }
            }

            EnableProcessButton();
        }

        private void txtBKPathLocal_TextChanged(object sender, EventArgs e)
        {
            EnableProcessButton();
        }

        /// <summary>
        /// Run is enabled only when both the database and the backup path are non-blank.
        /// </summary>
        private void EnableProcessButton()
        {
            cmdRun.Enabled = txtDBDatabase.Text.Trim() != "" && txtBKPathLocal.Text.Trim() != "";
        }
        #endregion
    }
}
