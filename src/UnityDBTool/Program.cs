/*
 * Starts the tool either as a headless backup run or as a single-instance window. It loads
 * schedule.cfg from the application folder into global.oSchedules and takes the UI culture from
 * it. With no arguments a config error is only shown, but with arguments it is logged and ends the
 * process. An /Ex: argument runs that backup and exits before any mutex is taken. Otherwise a
 * per-machine, per-user mutex allows one window, which shows a splash and then reruns the main
 * form while global.RestartApp is set.
 */
using System;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace UnityDBTool
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the named mutex stays referenced for the whole window session.
        /// </summary>
        static Mutex mutex = null;

        [STAThread]
        static void Main(string[] args)
        {
            String AppPath = AppDomain.CurrentDomain.BaseDirectory;
            string sFilenameSchedules;
            string sErrSchedules = "";

            sFilenameSchedules = AppPath+"\\schedule.cfg";

            try
            {
                // A failed load is only recorded here, so each start mode below can report it in
                // its own way.
                global.oSchedules.Load(sFilenameSchedules, Application.CurrentCulture.TwoLetterISOLanguageName.ToUpper());
            }
            catch (Exception ex)
            {
                sErrSchedules = ex.Message;
            }
            clsLanguage.Culture = global.oSchedules.Culture;

            if (args.Length == 0)
            {
                // Show error when config file is wrong
                if (sErrSchedules != "")
                {
                    MessageBox.Show(sErrSchedules + "\r\n " + clsLanguage.getText("It_ll_be_created_again","It'll be created again"), clsLanguage.getText("Wrong_Config_File", "Wrong config File"));
                }
            }
            else
            {
                if (sErrSchedules != "")
                {
                    Log.Write(clsLanguage.getText("Wrong_Config_File", "Wrong config File") + " : " + sErrSchedules);
                    return;
                }
                string sBackupName = "";
                foreach (string arg in args)
                {
                    // The loop stops at the first /Ex: argument (case-sensitive) or /ALL argument
                    // (any case, prefix only, so /ALLX also matches), and later arguments are
                    // ignored.
                    if (arg.Length >= 4 && arg.Substring(0, 4) == "/Ex:")
                    {
                        sBackupName = arg.Substring(4);
                        break;
                    }
                    if (arg.Length >= 4 && arg.Substring(0, 4).ToUpper() == "/ALL")
                    {
                        global.AllDatabases = true;
                        break;
                    }
                }

                // /ALL without /Ex: does not exit here, so the window opens with AllDatabases set.
                if (sBackupName != "")
                {
                    BackupProcess.RunBackup(sBackupName);
                    return;
                }
            }

            bool bCreatedNew = false;
            String sMutex = System.Environment.MachineName+"_"+System.Environment.UserName;
            mutex = new Mutex(false, @"Local\UnityDBTool_2011_"+ sMutex, out bCreatedNew);
            if (!bCreatedNew)
            {
                MessageBox.Show(clsLanguage.getText("There_Is_Another_Instance", "There is another instance of Unity DB Tool running in this PC."),clsLanguage.getText("Attention","Attention"),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Splash Form
            frmSplash oFrmSplash = new frmSplash();
            oFrmSplash.View();
            oFrmSplash = null;

            // Main Form
            global.RestartApp = true;
            while (global.RestartApp == true)
            {
                global.RestartApp = false;
                Application.Run(new frmMain());
            }
        }
    }

}
