/*
 * Starts SqlServerStandIn on a free port and points a SqlDatabase subclass at it through its
 * connection string. It creates the People table on a plain SqlConnection, inserts three rows with
 * Insert, reads them back with Query and prints a header line and one line per row. All
 * connections share the server's single in-memory SQLite database, so the table created on the
 * first connection is there for Insert and Query. Disposing the server at the end drops that
 * database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Interfaces.Databases;
using SqlServer;

namespace Example
{
	/// <summary>
	/// A database whose connection string points at the SQL Server stand-in.
	/// </summary>
	internal sealed class StandInDatabase : SqlDatabase
	{
		private readonly int m_iPort;

		public StandInDatabase(int iPort)
		{
			m_iPort = iPort;
		}

		protected override string GetConnectionString()
		{
			return "Data Source=127.0.0.1," + m_iPort + ";User ID=example;Password=example";
		}
	}

	/// <summary>
	/// Creates a table, writes a few rows with Insert and reads them back with Query.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			// Port 0 lets the system pick a free port, which server.Port reads back.
			using (var server = new SqlServerStandIn(0))
			{
				var database = new StandInDatabase(server.Port);
				using (SqlConnection conn = database.Connection())
				{
					conn.Open();
					new SqlCommand("create table People (Id int primary key, Name nvarchar(50), Score float)", conn).ExecuteNonQuery();
				}

				var dtPeople = new DataTable("People");
				dtPeople.Columns.Add("Id", typeof(int));
				dtPeople.Columns.Add("Name", typeof(string));
				dtPeople.Columns.Add("Score", typeof(double));
				dtPeople.Rows.Add(1, "Ada", 9.5);
				// This row has a DBNull score, which the loop below prints as NULL.
				dtPeople.Rows.Add(2, "Grace", DBNull.Value);
				dtPeople.Rows.Add(3, "Linus", 7.25);
				database.Insert(dtPeople);

				// Ordering by Id makes the rows print as 1, 2, 3.
				DataTable dtResults = database.Query("select Id, Name, Score from People order by Id");
				Console.WriteLine(string.Join(" | ", dtResults.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
				foreach (DataRow row in dtResults.Rows)
					Console.WriteLine(string.Join(" | ", row.ItemArray.Select(value => value is DBNull ? "NULL" : value)));
			}
		}
	}
}
