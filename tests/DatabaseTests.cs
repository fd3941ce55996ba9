/*
 * Tests Database against a throwaway SQLite file, with each test building a fresh two-row Contact
 * table through Contacts.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;
using Sql_Database;
using Xunit;

public class DatabaseTests
{
    /// <summary>
    /// Creates the table in a new temp file and returns its connection string, so the rows outlive
    /// the disposed setup connection.
    /// </summary>
    static string Contacts()
    {
        string conString = "Data Source=" + Path.GetTempFileName();
        using var con = new SqliteConnection(conString);
        con.Open();
        var cmd = new SqliteCommand("CREATE TABLE Contact (Name TEXT, Phone TEXT); INSERT INTO Contact VALUES ($a, $p), ($b, $n)", con);
        cmd.Parameters.AddWithValue("$a", "Ann");
        cmd.Parameters.AddWithValue("$p", "555-0100");
        cmd.Parameters.AddWithValue("$b", "Bob");
        // Bob's phone is stored as SQL NULL, which DataSetHoldsContactTable expects back as
        // DBNull.Value.
        cmd.Parameters.AddWithValue("$n", DBNull.Value);
        cmd.ExecuteNonQuery();
        return conString;
    }

    [Fact]
    public void EmptyStringGivesNoConnection()
    {
        // An empty connection string is expected to give null rather than throw.
        Assert.Null(Database.CreateConnection(""));
    }

    [Fact]
    public void ReaderReadsRows()
    {
        using var reader = Database.CreateDataReader("SELECT Name FROM Contact", Contacts());
        Assert.True(reader.Read());
        Assert.Equal("Ann", reader.GetString(0));
        Assert.True(reader.Read());
        Assert.Equal("Bob", reader.GetString(0));
        Assert.False(reader.Read());
    }

    [Fact]
    public void DataSetHoldsContactTable()
    {
        DataTable table = Database.CreateDataSet("SELECT * FROM Contact", Contacts()).Tables["Contact"];
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal("555-0100", table.Rows[0]["Phone"]);
        Assert.Equal(DBNull.Value, table.Rows[1]["Phone"]);
    }

    [Fact]
    public void MissingTableThrows()
    {
        string conString = Contacts();
        // Both methods are expected to pass the SQLite error on, not return null or an empty
        // result.
        Assert.Throws<SqliteException>(() => Database.CreateDataReader("SELECT * FROM Missing", conString));
        Assert.Throws<SqliteException>(() => Database.CreateDataSet("SELECT * FROM Missing", conString));
    }
}
