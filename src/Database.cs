/*
 * Opens SQL Server connections from a connection string and runs a select command, returning
 * either a live reader or a filled, disconnected DataSet. Both query methods get their connection
 * from CreateConnection, which returns null for a null or empty string.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Sql_Database
{
    public class Database
    {
        public static SqlConnection CreateConnection(string conString)
        {
            if (String.IsNullOrEmpty(conString))
            {
                return null;
            }

            return new SqlConnection(conString);
        }

        public static SqlDataReader CreateDataReader(string selectCommand, string conString)
        {
            SqlConnection con = CreateConnection(conString);
            con.Open();

            try
            {
                SqlDataAdapter da = new SqlDataAdapter(selectCommand, con);
                // The reader takes ownership of the open connection, so closing the reader closes
                // the connection and the caller must close or dispose it.
                return da.SelectCommand.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                if (con.State == ConnectionState.Open)
                {
                    con.Close();
                }
                // The connection is closed here only when building or executing fails, and then
                // the original exception is rethrown.
                throw;
            }
        }

        public static DataSet CreateDataSet(string selectCommand, string conString)
        {
            SqlConnection con = CreateConnection(conString);
            con.Open();
            DataSet ds = new DataSet();

            try
            {
                SqlDataAdapter da = new SqlDataAdapter(selectCommand, con);
                // Rows always go into a table named Contact, whatever the query; the finally block
                // then closes the connection, which the filled DataSet no longer needs.
                da.Fill(ds, "Contact");
                return ds;
            }
            finally
            {
                if (con.State == ConnectionState.Open)
                {
                    con.Close();
                }
            }
        }
    }
}
