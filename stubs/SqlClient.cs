// Stand-in for SQL Server and its client: only what Database calls, handing each query on to SQLite.
global using SqlDataReader = Microsoft.Data.Sqlite.SqliteDataReader;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : SqliteConnection
    {
        public SqlConnection(string conString) : base(conString) { }
    }

    public class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter(string selectCommand, SqlConnection con)
        {
            base.SelectCommand = new SqliteCommand(selectCommand, con);
        }

        public new SqliteCommand SelectCommand => (SqliteCommand)base.SelectCommand;
    }
}
