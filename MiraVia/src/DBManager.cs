/*
 * Wraps SQL Server Compact access: the static settings from setInfo plus an overridable target
 * path form the connection string, and query and execute each open a new connection per call. The
 * settings are static, so one setInfo call serves every instance and should come first.
 */
namespace MiraVia
{
    using System.Data;
    using System.Data.SqlServerCe;

    public class DBManager
    {
        protected static string DATABASE_DATA_FILENAME;
        protected static string DATABASE_MASTER_FILENAME;
        protected static string DATABASE_PASSWORD;

        /// <summary>
        /// Overwrites values shared by every instance; connection strings built later pick up the
        /// new ones.
        /// </summary>
        public static void setInfo(string database_master_filename, string database_data_filename, string database_password)
        {
            DATABASE_MASTER_FILENAME = database_master_filename;
            DATABASE_DATA_FILENAME = database_data_filename;
            DATABASE_PASSWORD = database_password;
        }

        /// <summary>
        /// The base returns an empty path, so Data Source stays empty unless a subclass overrides
        /// this.
        /// </summary>
        protected virtual string getTargetPath()
        {
            return "";
        }

        private string getConnectionString()
        {
            return ("Data Source=" + this.getTargetPath() + ";Password=" + DATABASE_PASSWORD + ";Persist Security Info=True");
        }

        public void InitializeDB()
        {
        }

        public SqlCeConnection GetConnection()
        {
            return new SqlCeConnection(this.getConnectionString());
        }

        public DataTable query(string sql)
        {
            DataTable dataTable = new DataTable();
            using (SqlCeConnection connection = this.GetConnection())
            {
                connection.Open();
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(new SqlCeCommand(sql, connection));
                connection.Close();
                // Fill opens the closed connection itself and closes it again, so rows still load
                // after the Close above.
                adapter.Fill(dataTable);
            }
            return dataTable;
        }

        public int execute(string sql)
        {
            int count = 0;
            using (SqlCeConnection connection = this.GetConnection())
            {
                connection.Open();
                SqlCeCommand command = new SqlCeCommand(sql, connection);
                count = command.ExecuteNonQuery();
                connection.Close();
            }
            return count;
        }
    }
}
