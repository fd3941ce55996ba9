/*
 * Prints a query's result twice, tab-separated: first streamed row by row, then from a filled data
 * set.
 */
#:project src
using System.Data;
using Sql_Database;

// The first argument is the connection string and the second is the query.
using (var reader = Database.CreateDataReader(args[1], args[0]))
{
    while (reader.Read())
    {
        for (int i = 0; i < reader.FieldCount; i++)
        {
            Console.Write(reader.GetValue(i) + "\t");
        }
        Console.WriteLine();
    }
}

foreach (DataRow row in Database.CreateDataSet(args[1], args[0]).Tables["Contact"]!.Rows)
{
    Console.WriteLine(string.Join("\t", row.ItemArray));
}
