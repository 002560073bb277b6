/*
 * Fills the form from the scanned server table and the saved connections, and connects only when
 * the database list is opened. A restore starts only from the Run button, once a database and a
 * backup file are set. RestoreDB runs on a thread-pool thread through the DatabaseRestorer
 * delegate. Meanwhile cmdRun_Click stays on the UI thread and polls the server for the restore's
 * percent. The worker reaches the UI only through the Invoke-based helpers, and AfterRestoreDB
 * ends the polling loop by hiding the progress bar.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;

namespace UnityDBTool
{
    /// <summary>
    /// Puts a database back from a backup file. The connection part works as in ctlBackup.
    /// </summary>
    public partial class ctlRestore : UserControl
    {
        /// <summary>
        /// Log file that RestoreDB and AfterRestoreDB append to, one line per step.
        /// </summary>
        const string strFileNameLog = "BK_RESTORE.log";

        public ctlRestore()
        {
            InitializeComponent();
            groupDatabase.Text = clsLanguage.getText("Restore_Database", "Restore Database");
            lblDBServer.Text = clsLanguage.getText("Database_Server", "Database Server");
            lblDBLoginName.Text = clsLanguage.getText("DBLoginName", "Login Name");
            lblDBPassword.Text = clsLanguage.getText("DBPassword", "Password");
            lblDBDatabase.Text = clsLanguage.getText("Database", "Database");
            lblBKFile.Text = clsLanguage.getText("BackupFile", "Backup file to restore");
            lblTimeout.Text = clsLanguage.getText("Timeout", "Timeout");
            lblMinutes.Text = clsLanguage.getText("Minutes", "Minutes");
            lblMessageDetail.Text = clsLanguage.getText("MessageDetail2", "Use this feature to set the amount of time before restore process will time out, best practices will be to limit the amount of background processes and applications that are running while performing a restore.");
            cmdRun.Text = clsLanguage.getText("Execute_Restore", "Execute Restore");

            // Saved connections; a server not found by the network scan is still offered from
            // here.
            ArrayList lstConnections = global.oSchedules.Connections;

            //Fill Database Servers in Combo
            txtDBServer.Items.Clear();
            if (global.oTableSQLServers != null)
            {
                for (int iRow = 0; iRow < global.oTableSQLServers.Rows.Count; iRow++)
                {
                    string strInstanceName = Library.DB_ReadString(global.oTableSQLServers.Rows[iRow]["InstanceName"]);
                    // Server names are upper-cased and the local host name is swapped for
                    // "(LOCAL)". With host "PC1", ServerName "pc1" and InstanceName "SQLEXPRESS",
                    // the item reads "(LOCAL)\SQLEXPRESS".
                    string strServerName = Library.DB_ReadString(global.oTableSQLServers.Rows[iRow]["ServerName"]).ToUpper();
                    strServerName = strServerName.Replace(System.Net.Dns.GetHostName().ToUpper(), "(LOCAL)");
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

                string strDBServerTemp = oConnection.DBServer.ToUpper().Replace(System.Net.Dns.GetHostName().ToUpper(), "(LOCAL)");
                // A saved server is added only when the list lacks it. A default connection fills
                // in the server and credentials only from inside this branch, so only when its
                // server was not already listed.
                if (txtDBServer.FindStringExact(strDBServerTemp) < 0)
                {
                    txtDBServer.Items.Add(strDBServerTemp);

                    if (oConnection.Default)
                    {
                        txtDBServer.Text = strDBServerTemp;
                        txtDBPassword.Text = oConnection.DBPassword;
                        txtDBLoginName.Text = oConnection.DBLoginName;
                    }
                }
            }

            // With no default, the first item starting with "(LOCAL" is picked. If none starts
            // with it, the loop takes the first item containing "(LOCAL)" anywhere.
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
        /// Same signature as RestoreDB, so BeginInvoke and EndInvoke can carry its arguments and
        /// its bool result.
        /// </summary>
        private delegate bool DatabaseRestorer(string strDBServer, string strDBDatabase, string strDBLoginName, string strDBPassword, string strBKFile, int DBTimeout);

        private delegate void SetWaitStatusCallback(bool setWaitStatus);
        private delegate void ShowMessageCallback(string strMessage, string Title, MessageBoxButtons oMessageBoxButtons, MessageBoxIcon oMessageBoxIcon);
        private delegate void SetProgressBarCallback(int Value);
        #endregion

        #region "--- SearchDatabases ---"

        /// <summary>
        /// Connection string of the last successful database fetch. "" forces the next
        /// SearchDatabases to reconnect; the server and credential handlers reset it to that.
        /// </summary>
        string strCurrentConnection = "";
        /// <summary>
        /// Reads the database list through master with the current server and credentials, and
        /// returns whether that worked. The same connection string as the last success returns true
        /// without touching the server.
        /// </summary>
        private bool SearchDatabases()
        {
            string strDBConnection = global.getStringDBConnection(txtDBServer.Text, "master", txtDBLoginName.Text, txtDBPassword.Text);

            if (strCurrentConnection == strDBConnection)
            {
                return true;
            }
            strCurrentConnection = strDBConnection;

            bool bSuccessfully = false;

            Cursor currCursor = this.ParentForm.Cursor;
            this.ParentForm.Cursor = Cursors.WaitCursor;
            lblConnectionStatus.Text = clsLanguage.getText("Connecting", "Connecting") + "...";
            // Lets "Connecting..." paint before the blocking connect.
            Application.DoEvents();

            try
            {
                // Remembered before the list is cleared, so the same database is reselected,
                // case-insensitively, if it comes back.
                string strCurrentDBDatabase = txtDBDatabase.Text;
                txtDBDatabase.Items.Clear();

                using (DataBaseSQL oDataBaseSQL = new DataBaseSQL(strDBConnection))
                {
                    try
                    {
                        DataTable oDataTable = oDataBaseSQL.getDatabases();
                        for (int iPos = 0; iPos < oDataTable.Rows.Count; iPos++)
                        {
                            string strDatabaseTemp = Library.DB_ReadString(oDataTable.Rows[iPos]["DATABASE_NAME"]);
                            // Only names starting with QCDAO or PRIVINOR_, in any case, are
                            // listed, unless global.AllDatabases is set.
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

                        lblConnectionStatus.Text = clsLanguage.getText("Connected", "Connected");
                        lblConnectionStatus.ForeColor = System.Drawing.Color.Green;
                        //== Saves Connection settings
                        global.oSchedules.AddConnection(new clsSchedules.eleConnection(txtDBServer.Text,
                                                                                       txtDBLoginName.Text, txtDBPassword.Text,
                                                                                       txtDBDatabase.Text));
                        global.oSchedules.Save();
                        bSuccessfully = true;
                    }
                    catch (SqlException ex)
                    {
                        lblConnectionStatus.Text = clsError.getErrorMessage(ex);
                        lblConnectionStatus.ForeColor = System.Drawing.Color.Red;
                    }
                    catch (Exception ex)
                    {
                        lblConnectionStatus.Text = clsError.getErrorMessage(ex);
                        lblConnectionStatus.ForeColor = System.Drawing.Color.Red;
                    }
                }

                // An empty list, after a failure or when no name passes the filter, gets the
                // earlier text back as its only item. That keeps the user's choice selectable.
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
            // Clearing the cache on failure makes the next click on the list try again.
            if (!bSuccessfully)
            {
                strCurrentConnection = "";
            }

            this.ParentForm.Cursor = currCursor;

            return bSuccessfully;
        }

        #endregion
        #region ====== "--- Events ---" ======

        #region "--- cmdRun_Click ---"

        /// <summary>
        /// Validates the fields, starts RestoreDB on a worker thread, then polls progress on the UI
        /// thread until AfterRestoreDB hides the bar.
        /// </summary>
        private void cmdRun_Click(object sender, EventArgs e)
        {
            #region ====== Validations ======
            if (txtDBDatabase.Text.Trim() == "")
            {
                MessageBox.Show(clsLanguage.getText("Missing_Database_Name", "Missing Database Name"));
                txtDBDatabase.Focus();
                return;
            }
            if (txtBKFile.Text.Trim() == "")
            {
                MessageBox.Show(clsLanguage.getText("Missing_Backup_File", "Missing 'Backup file to restore'."));
                txtBKFile.Focus();
                return;
            }
            #endregion

            //--- Works async, as the backup does
            cmdRun.Enabled = false;
            DatabaseRestorer oRestorer = new DatabaseRestorer(RestoreDB);
            // The worker starts before the bar is shown. Its first Invoke calls wait until
            // DoEvents in the loop below pumps messages, so the hide from AfterRestoreDB can't run
            // before Visible is set.
            oRestorer.BeginInvoke(txtDBServer.Text, txtDBDatabase.Text, txtDBLoginName.Text, txtDBPassword.Text, txtBKFile.Text, (int)txtDBTimeout.Value,
                                new AsyncCallback(AfterRestoreDB), "");

            ctlProgressBar.Value = 0;
            ctlProgressBar.Visible = true;

            string strDBConnection = global.getStringDBConnection(txtDBServer.Text, "master", txtDBLoginName.Text, txtDBPassword.Text);
            // A separate connection for polling, so the restore's own connection is not shared
            // between threads.
            using (DataBaseSQL oDataBaseSQL = new DataBaseSQL(strDBConnection))
            {
                // Ends when SetProgressBar(-1) hides the bar. DoEvents keeps the form responsive
                // and runs the worker's Invoke calls; each pass sleeps 100 ms.
                while (ctlProgressBar.Visible)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    int Percent = oDataBaseSQL.PercentajeCompleted("Restore", txtDBDatabase.Text);
                    // -1 means no restore of that database is running yet, or the read failed; the
                    // bar then keeps its last value.
                    if (Percent >= 0)
                    {
                        SetProgressBar(Percent);
                    }
                }
            }
        }
        #endregion
        #region "--- RestoreDB ---"

        /// <summary>
        /// Runs on the worker thread. It returns true only if DBRestore returns. Any exception is
        /// shown and logged, and false comes back to AfterRestoreDB.
        /// </summary>
        bool RestoreDB(string strDBServer, string strDBDatabase, string strDBLoginName, string strDBPassword, string strBKFile, int DBTimeout)
        {
            // Disables the buttons for the whole run; AfterRestoreDB turns them back on.
            setWaitStatus(true);
            try
            {
                // A database is not restored through a connection to itself, so this one goes to
                // master.
                string strDBConnection = global.getStringDBConnection(strDBServer, "master", strDBLoginName, strDBPassword);

                Log.Write("", strFileNameLog, " ** " + clsLanguage.getText("Start_Restore", "Start Restore"));
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("Database_To_Restore", "Database To Restore") + ": " + strDBDatabase);
                // A non-empty password is replaced by "****" wherever it appears in the logged
                // connection string.
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("DB_Connection", "DB Connection") + ": " + (string.IsNullOrEmpty(strDBPassword) ? strDBConnection : strDBConnection.Replace(strDBPassword, "****")));
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("Source_File", "Source File") + ": " + strBKFile);

                using (DataBaseSQL oDataBaseSQL = new DataBaseSQL(strDBConnection))
                {
                    // The timeout arrives in minutes and goes out in seconds. The form default of
                    // 10 gives 600 seconds; its range is 5 to 120 minutes.
                    if (oDataBaseSQL.DBRestore(strDBDatabase, strBKFile, DBTimeout * 60))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(clsLanguage.getText("RESTORE_FAILED", "Restore FAILED") + " : " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("RESTORE_FAILED", "Restore FAILED") + ": " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Completion callback on the worker thread. EndInvoke returns RestoreDB's result. Success
        /// sets the bar to 100, logs and reports; a failure was already reported by RestoreDB.
        /// </summary>
        private void AfterRestoreDB(IAsyncResult result)
        {
            AsyncResult async = (AsyncResult)result;
            DatabaseRestorer Restorer = (DatabaseRestorer)async.AsyncDelegate;
            if (Restorer.EndInvoke(result))
            {
                SetProgressBar(100);
                Log.Write("", strFileNameLog, " ** " + clsLanguage.getText("RESTORE_FINISHED_SUCCESSFULLY", "RESTORE FINISHED SUCCESSFULLY"));
                ShowMessage(clsLanguage.getText("RESTORE_FINISHED_SUCCESSFULLY", "RESTORE FINISHED SUCCESSFULLY"), clsLanguage.getText("Restore_Result", "Restore result"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Runs in both cases. Hiding the bar is what stops the polling loop in cmdRun_Click.
            SetProgressBar(-1);
            setWaitStatus(false);
        }

        #endregion

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has run this method again.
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
                // The cursor is set on the parent form, so the wait cursor covers the whole
                // window.
                this.ParentForm.Cursor = WaitStatus ? Cursors.WaitCursor : Cursors.Default;
            }
        }

        private void ShowMessage(string strMessage, string Title, MessageBoxButtons oMessageBoxButtons, MessageBoxIcon oMessageBoxIcon)
        {
            if (this.InvokeRequired)
            {
                ShowMessageCallback deleg = new ShowMessageCallback(ShowMessage);
                this.Invoke(deleg, new object[] { strMessage, Title, oMessageBoxButtons, oMessageBoxIcon });
            }
            else
            {
                // The control is the owner, so the box sits over this form.
                MessageBox.Show(this, strMessage, Title, oMessageBoxButtons, oMessageBoxIcon);
            }
        }

        /// <summary>
        /// -1 is the signal to hide the bar; other values go straight to Value.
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
        private void btnOpenFileDialog_Click(object sender, EventArgs e)
        {
            OpenFileDialog oOpenFileDialog = new OpenFileDialog();
            oOpenFileDialog.Multiselect = false;
            // The backup file to restore must already exist.
            oOpenFileDialog.CheckFileExists = true;
            // Two filter entries: .bak files first and shown by default, then all files.
            oOpenFileDialog.Filter = "*.bak|*.bak|*.*|*.*";
            if (txtBKFile.Text != "")
            {
                // Starts the dialog at the file already typed.
                oOpenFileDialog.FileName = txtBKFile.Text;
            }
            if (oOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtBKFile.Text = oOpenFileDialog.FileName;
            }
        }
        #endregion

        /// <summary>
        /// A new server drops the database list and the cached connection, so the next click on the
        /// database list reconnects.
        /// </summary>
        private void txtDBServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDBServer();
            txtDBDatabase.Items.Clear();
            strCurrentConnection = "";
        }

        #region "-- LoadDBServer --"
        /// <summary>
        /// Fills the database, login and password fields only when the saved connection returned
        /// for this server name matches it, ignoring case.
        /// </summary>
        private void LoadDBServer()
        {
            clsSchedules.eleConnection oConnection = global.oSchedules.getConnection(txtDBServer.Text);
            if (txtDBServer.Text.ToUpper() == oConnection.DBServer.ToUpper())
            {
                txtDBDatabase.Text = oConnection.DBDatabase;
                txtDBLoginName.Text = oConnection.DBLoginName;
                txtDBPassword.Text = oConnection.DBPassword;
            }
            // Set after the credential fields change, because their TextChanged handler blanks
            // this label; the label ends as "Database Disconnected".
            lblConnectionStatus.Text = clsLanguage.getText("Database_Disconnected", "Database Disconnected");
            lblConnectionStatus.ForeColor = System.Drawing.Color.Gray;
        }
        #endregion

        /// <summary>
        /// Any credential edit drops the database list, blanks the status and forces a reconnect.
        /// </summary>
        private void txtDBCredentials_TextChanged(object sender, EventArgs e)
        {
            lblConnectionStatus.Text = "";
            lblConnectionStatus.ForeColor = System.Drawing.Color.Gray;
            txtDBDatabase.Items.Clear();
            strCurrentConnection = "";
        }

        /// <summary>
        /// The database list is read only when the user clicks it; on failure the focus moves to
        /// the login name for correction.
        /// </summary>
        private void txtDBDatabase_Click(object sender, EventArgs e)
        {
            if (!SearchDatabases())
            {
                txtDBLoginName.Focus();
            }
        }

        private void EnableProcessButton(object sender, EventArgs e)
        {
            // Blank text still enables Run, so that cmdRun_Click can report the missing file.
            cmdRun.Enabled = txtDBDatabase.Text.Trim() != "" && txtBKFile.Text != "";
        }
        #endregion
    }
}
