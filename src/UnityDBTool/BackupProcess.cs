/*
 * Runs one scheduled SQL Server backup for the named schedule entry. It builds the connection
 * string, writes a .bak file into the local backup folder, then either copies it to the target
 * folder (optionally under impersonated credentials) and deletes the local file, or leaves it in
 * the local folder. Old .bak files are pruned from whichever folder now holds the backups, but
 * only when names are dynamic and removal is enabled. Progress goes to a per-task log
 * "BK_<task>.log", and failures inside the backup are logged instead of being rethrown.
 */
using System;
using System.IO;

namespace UnityDBTool
{
    class BackupProcess
    {
        public static void RunBackup(string strTaskName)
        {
            string strFileNameLog = "BK_" + strTaskName + ".log";
            // The lookup runs before the try block, so an exception thrown here is not caught or
            // logged by this method.
            clsSchedules.eleSchedule oeleSchedule = global.oSchedules.getNamedItem(strTaskName);

            try
            {
                Log.Write("", strFileNameLog, " ** " + clsLanguage.getText("Start_Backup", "BACKUP Started"));

                string strDBConnectionString = global.getStringDBConnection(oeleSchedule.DBServer, oeleSchedule.DBDatabase, 
                                                                            oeleSchedule.DBLoginName, oeleSchedule.DBPassword);
                // Every occurrence of the password is replaced by **** before logging. The empty
                // check matters because string.Replace throws ArgumentException when the value to
                // replace is empty.
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("DB_Connection", "DB Connection") + ": "
                                                       + (string.IsNullOrEmpty(oeleSchedule.DBPassword) ? strDBConnectionString : strDBConnectionString.Replace(oeleSchedule.DBPassword, "****")));

                string strPathSource = oeleSchedule.BKPathLocal + "\\";
                // Dynamic names embed the local time to the second, such as
                // Sales_<yyyyMMddHHmmss>.bak, so each run writes a new file.
                string strFileNameSource = oeleSchedule.DBDatabase + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
                // With a fixed name, every run reuses one file name, and the copy step overwrites
                // the same target file.
                if (oeleSchedule.BKTargetDynamic == false)
                    strFileNameSource = oeleSchedule.BKTagetFilenameFixed + ".bak";

                string SourceFullPath = Path.Combine(strPathSource, strFileNameSource);
                string PathToCopyFile = Path.Combine(oeleSchedule.BKPathTarget, strFileNameSource);
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("Target_File", "Target File") + ": " + SourceFullPath);
                Library.CheckPath(SourceFullPath, true);

                using (DataBaseSQL oDataBaseSQL = new DataBaseSQL(strDBConnectionString))
                {
                    // DBTimeOut is multiplied by 60, so 5 becomes 300. If DBBackup returns false,
                    // nothing more is logged and no pruning happens.
                    if (oDataBaseSQL.DBBackup(oeleSchedule.DBDatabase, SourceFullPath, oeleSchedule.DBTimeOut * 60))
                    {
                        if (oeleSchedule.BKCopyFile == true)
                        {
                            if (oeleSchedule.BKRequiresLogin == true)
                            {
                                // {domain}\{username} for credential.UserName
                                //User principle name (UPN) format, such as someone@example.com, for credential.UserName.
                                //  https://msdn.microsoft.com/en-us/library/aa380525.aspx#logon_with_a_new_credential
                                using (new Impersonator(oeleSchedule.BKCredentialUserName, oeleSchedule.BKCredentialDomain, oeleSchedule.BKCredentialPassword))
                                {
                                    // The impersonation lasts only for this using block, so the
                                    // copy and the pruning run under the given account.
                                    CopyAndDeleteFiles(oeleSchedule, SourceFullPath, oeleSchedule.BKPathTarget, PathToCopyFile, strFileNameLog);
                                }
                            }
                            else
                                CopyAndDeleteFiles(oeleSchedule, SourceFullPath, oeleSchedule.BKPathTarget, PathToCopyFile, strFileNameLog);


                            Log.Write("", strFileNameLog, "    " + clsLanguage.getText("MOVED_FROM", "MOVED FROM") + " [" + SourceFullPath + "] "
                                                                            + clsLanguage.getText("TO", "TO") + " [" + PathToCopyFile + "]");
                        }
                        else
                        {
                            // Without the copy the backups stay in the local folder, so the old
                            // ones are removed there.
                            DeleteOldFiles(oeleSchedule, oeleSchedule.BKPathLocal, strFileNameLog);
                        }

                        // This line is also reached when DeleteOldFiles logged an error, because
                        // that method catches its own exceptions.
                        Log.Write("", strFileNameLog, "    " + clsLanguage.getText("BACKUP_FINISHED_SUCCESSFULLY", "BACKUP FINISHED SUCCESSFULLY"));
                    }
                } // End using oDataBaseSQL

            }
            catch (Exception ex)
            {
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("BACKUP_FAILED", "BACKUP FAILED") + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Only the first delete is guarded. A failing copy or prune throws back to RunBackup's
        /// catch, and the local .bak then stays where it is.
        /// </summary>
        private static void CopyAndDeleteFiles(clsSchedules.eleSchedule oeleSchedule, string SourceFullPath, 
                                               string BKPathTarget, string PathToCopyFile, string strFileNameLog)
        {
            try
            { // File can be locked
                // File.Copy without overwrite throws if the destination exists, so the old target
                // is removed first. If that delete fails, the error is ignored and the copy below
                // throws instead.
                File.Delete(PathToCopyFile); 
            }
            catch (Exception) {}
            Library.CheckPath(PathToCopyFile, true);
            File.Copy(SourceFullPath, PathToCopyFile);
            // The source is deleted only after the copy has succeeded, so a failed copy never
            // loses the backup.
            File.Delete(SourceFullPath);

            // Delete Old Files
            if(oeleSchedule.BKTargetDynamic && oeleSchedule.BKTargetRemove)
            {
                bool bFindOldFiles = false;
                string strFilter = "*.bak";
                // The search covers only the top folder and matches every .bak file, not just
                // those of this database.
                string[] allfiles = System.IO.Directory.GetFiles(BKPathTarget, strFilter);

                for (int i = 0; i < allfiles.Length; i++)
                {
                    // A file is removed once its last write time plus BKRemoveOlderThan days is
                    // earlier than now. With 7, a file written 8 days ago gives one day ago, which
                    // is earlier, so it is deleted. With 0 or less, even the new backup qualifies.
                    if (File.GetLastWriteTime(allfiles[i]).AddDays(oeleSchedule.BKRemoveOlderThan) < System.DateTime.Now)
                    {
                        File.Delete(allfiles[i]);

                        // The header line is written once, before the first removed file is
                        // logged.
                        if (bFindOldFiles == false)
                        {
                            Log.Write("", strFileNameLog, "    " + clsLanguage.getText("Files_Removed", "Files REMOVED - Older than") 
                                                                      + " " + oeleSchedule.BKRemoveOlderThan.ToString() + " days:");
                            bFindOldFiles = true;
                        }
                        Log.Write("", strFileNameLog, "       " + allfiles[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same age rule to the folder it is given, which RunBackup passes as the local
        /// backup path. Errors are logged here and not passed on.
        /// </summary>
        private static void DeleteOldFiles(clsSchedules.eleSchedule oeleSchedule, string BKPathTarget, string strFileNameLog)
        {
            try
            {
                // Delete Old Files
                if (oeleSchedule.BKTargetDynamic && oeleSchedule.BKTargetRemove)
                {
                    bool bFindOldFiles = false;
                    string strFilter = "*.bak";
                    string[] allfiles = System.IO.Directory.GetFiles(BKPathTarget, strFilter);

                    for (int i = 0; i < allfiles.Length; i++)
                    {
                        if (File.GetLastWriteTime(allfiles[i]).AddDays(oeleSchedule.BKRemoveOlderThan) < System.DateTime.Now)
                        {
                            File.Delete(allfiles[i]);

                            if (bFindOldFiles == false)
                            {
                                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("Files_Removed", "Files REMOVED - Older than")
                                                                          + " " + oeleSchedule.BKRemoveOlderThan.ToString() + " days:");
                                bFindOldFiles = true;
                            }
                            Log.Write("", strFileNameLog, "       " + allfiles[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write("", strFileNameLog, "    " + clsLanguage.getText("BACKUP_FAILED", "BACKUP FAILED") + ": " + ex.Message);
            }
        }

    }
}
