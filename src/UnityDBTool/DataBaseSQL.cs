using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;

namespace UnityDBTool
{
    /// <summary>
    /// One SQL Server connection for the database list, backups, restores and their progress. The
    /// constructor does not connect: the connection opens on the first call, so a bad login comes
    /// out of that call as a SqlException.
    /// </summary>
    public class DataBaseSQL : IDisposable
    {
        private SqlConnection oConnection;

        public DataBaseSQL(string strConnection)
        {
            oConnection = new SqlConnection(strConnection);
        }

        private SqlCommand getCommand(string strSQL, int TimeoutSeconds)
        {
            if (oConnection.State != ConnectionState.Open)
            {
                oConnection.Open();
            }
            SqlCommand oCommand = new SqlCommand(strSQL, oConnection);
            oCommand.CommandTimeout = TimeoutSeconds;
            return oCommand;
        }

        /// <summary>
        /// The server's databases, in the column DATABASE_NAME.
        /// </summary>
        public DataTable getDatabases()
        {
            using (SqlCommand oCommand = getCommand("sp_databases", 30))
            {
                oCommand.CommandType = CommandType.StoredProcedure;
                DataTable oTable = new DataTable();
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    oTable.Load(oReader);
                }
                return oTable;
            }
        }

        /// <summary>
        /// Full backup of the database to the file, replacing what the file held. A SQL error
        /// propagates to the caller.
        /// </summary>
        public bool DBBackup(string Database, string Path, int TimeoutSeconds)
        {
            return ExecuteOnFile("BACKUP DATABASE @Database TO DISK = @Path WITH INIT", Database, Path, TimeoutSeconds);
        }

        /// <summary>
        /// Restores the database from the backup file over the existing one. Call it through a
        /// connection to another database, such as master.
        /// </summary>
        public bool DBRestore(string Database, string Path, int TimeoutSeconds)
        {
            return ExecuteOnFile("RESTORE DATABASE @Database FROM DISK = @Path WITH REPLACE", Database, Path, TimeoutSeconds);
        }

        private bool ExecuteOnFile(string strSQL, string Database, string Path, int TimeoutSeconds)
        {
            using (SqlCommand oCommand = getCommand(strSQL, TimeoutSeconds))
            {
                oCommand.Parameters.AddWithValue("@Database", Database);
                oCommand.Parameters.AddWithValue("@Path", Path);
                oCommand.ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Percent done of the running request of that kind ("Backup", "Restore") for the
        /// database, or -1 when none runs or it can't be read.
        /// </summary>
        public int PercentajeCompleted(string Command, string Database)
        {
            try
            {
                using (SqlCommand oCommand = getCommand("SELECT percent_complete FROM sys.dm_exec_requests WHERE command LIKE @Command AND database_id = DB_ID(@Database)", 30))
                {
                    oCommand.Parameters.AddWithValue("@Command", Command + "%");
                    oCommand.Parameters.AddWithValue("@Database", Database);
                    object oPercent = oCommand.ExecuteScalar();
                    if (oPercent == null || oPercent == DBNull.Value)
                    {
                        return -1;
                    }
                    return Convert.ToInt32(oPercent);
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// The servers found on the network, with the columns ServerName and InstanceName.
        /// </summary>
        public static DataTable getAvailableServers()
        {
            return SqlDataSourceEnumerator.Instance.GetDataSources();
        }

        public void Dispose()
        {
            oConnection.Dispose();
        }
    }
}
