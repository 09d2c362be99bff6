// Stand-in for SQL Server Compact (System.Data.SqlServerCe), a Windows-native engine that no
// registry serves. Only the members that MiraVia and the program call are here; each hands on to
// SQLite through Mono.Data.Sqlite. The connection string's Password is no SQLite feature and is
// left out.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Unlike the real SqlCeConnection, which derives from DbConnection, this class implements only
    /// IDisposable.
    /// </summary>
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection inner;

        public SqlCeConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            // Only Data Source is read; a missing file makes Open throw SqliteException, where SQL
            // Server Compact throws SqlCeException.
            inner = new SqliteConnection("Data Source=" + builder["Data Source"] + ";FailIfMissing=True");
        }

        public void Open()
        {
            inner.Open();
        }

        public void Close()
        {
            inner.Close();
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }

    public class SqlCeCommand
    {
        internal readonly SqliteCommand inner;

        public SqlCeCommand(string sql, SqlCeConnection connection)
        {
            inner = new SqliteCommand(sql, connection.inner);
        }

        public SqlCeParameterCollection Parameters
        {
            get { return new SqlCeParameterCollection(inner.Parameters); }
        }

        public int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return inner.ExecuteScalar();
        }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection inner;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters)
        {
            inner = parameters;
        }

        public void AddWithValue(string parameterName, object value)
        {
            inner.AddWithValue(parameterName, value);
        }
    }

    public class SqlCeDataAdapter
    {
        private readonly SqliteDataAdapter inner;

        public SqlCeDataAdapter(SqlCeCommand command)
        {
            inner = new SqliteDataAdapter(command.inner);
        }

        public int Fill(DataTable dataTable)
        {
            return inner.Fill(dataTable);
        }
    }
}
