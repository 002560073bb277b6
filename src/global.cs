using System;
using System.Data.SqlClient;
using System.Windows.Forms;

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
        // Name value lets server-side tools identify these sessions. The builder quotes each
        // value, so a ';' or '=' typed in a field stays part of that field.
        SqlConnectionStringBuilder oBuilder = new SqlConnectionStringBuilder();
        oBuilder.InitialCatalog = DatabaseName;
        oBuilder.DataSource = DBServer;
        oBuilder.IntegratedSecurity = false;
        oBuilder.UserID = UserName;
        oBuilder.Password = Password;
        oBuilder.ApplicationName = "DB Tool";
        return oBuilder.ConnectionString;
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
