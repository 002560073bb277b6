using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;

class @global
{
    static public string ExeName
    {
        get
        {
            // Splits the full assembly path on backslashes and keeps the last part. For example,
            // "a\b\Tool.exe" gives "Tool.exe".
            string[] arrPath = System.Reflection.Assembly.GetExecutingAssembly().Location.Split('\\');
            if (arrPath.Length > 0)
            {
                return arrPath[arrPath.Length - 1];
            }
            else
            {
                return "";
            }
        }

    }

    static public string getStringDBConnection(string DBServer, string DatabaseName, string UserName, string Password)
    {
        // Uses SQL Server login credentials instead of Windows authentication. The Application
        // Name value lets server-side tools identify these sessions.
        return "Initial Catalog=" + DatabaseName + ";Data Source=" + DBServer + ";Integrated Security=false;uid=" + UserName + ";pwd=" + Password + ";" + "Application Name=DB Tool" + ";";
    }

    static public clsSchedules oSchedules = new clsSchedules();
    static public clsTaskSchedule oclsTaskSchedule = new clsTaskSchedule();

    /// <summary>
    /// Filled by the splash screen at startup. It stays null if the server lookup fails.
    /// </summary>
    static public System.Data.DataTable oTableSQLServers = null;

    static public bool RestartApp = false;

    static public bool AllDatabases = false;
}
