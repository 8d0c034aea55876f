/*
 * Runs SqlDatabase over TDS against SqlServerStandIn. The first test creates a table, inserts rows
 * that include a null, queries them back and checks that a duplicate key makes Insert throw. The
 * second test takes a free port but leaves nothing listening on it, so the query fails at first.
 * It waits for the reconnect message on the console, then starts the server on that port and
 * expects the query to finish. Console output goes to a synchronized StringWriter and is restored
 * in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Interfaces.Databases;
using SqlServer;
using Xunit;

namespace Interfaces.Tests
{
	public class SqlDatabaseTests
	{
		/// <summary>
		/// A database on the SQL Server stand-in at the given port of 127.0.0.1.
		/// </summary>
		private sealed class StandInDatabase : SqlDatabase
		{
			private readonly int m_iPort;

			public StandInDatabase(int iPort)
			{
				m_iPort = iPort;
			}

			protected override string GetConnectionString()
			{
				// Connect Timeout=3 keeps each failed attempt short in the retry test.
				return "Data Source=127.0.0.1," + m_iPort + ";User ID=test;Password=test;Connect Timeout=3";
			}
		}

		[Fact]
		public void InsertThenQueryReturnsTheRowsDetached()
		{
			using (var server = new SqlServerStandIn(0))
			{
				var database = new StandInDatabase(server.Port);
				using (SqlConnection conn = database.Connection())
				{
					conn.Open();
					new SqlCommand("create table Items (Id int primary key, Name nvarchar(20), Price float)", conn).ExecuteNonQuery();
				}
				var dtItems = new DataTable("Items");
				dtItems.Columns.Add("Id", typeof(int));
				dtItems.Columns.Add("Name", typeof(string));
				dtItems.Columns.Add("Price", typeof(double));
				dtItems.Rows.Add(1, "pen", 1.5);
				dtItems.Rows.Add(2, DBNull.Value, 2.25);

				database.Insert(dtItems);
				DataTable dtResults = database.Query("select Id, Name, Price from Items order by Id");

				// A null DataSet shows that the returned table is not attached to a DataSet.
				Assert.Null(dtResults.DataSet);
				Assert.Equal(2, dtResults.Rows.Count);
				// The declared types int and float map to Int and Float in TypeOf, so the values
				// come back as int and double.
				Assert.Equal(new object[] { 1, "pen", 1.5 }, dtResults.Rows[0].ItemArray);
				Assert.Equal(new object[] { 2, DBNull.Value, 2.25 }, dtResults.Rows[1].ItemArray);

				// A row whose key is already stored fails on every attempt, and Insert says so.
				DataTable dtDuplicate = dtItems.Clone();
				dtDuplicate.Rows.Add(1, "ink", 3.0);
				Assert.Throws<SqlException>(() => database.Insert(dtDuplicate));
			}
		}

		[Fact]
		public async Task QueryRetriesUntilTheServerAnswers()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int iPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			// Stopping the listener frees the port, so connections to it are refused until the
			// server starts.
			listener.Stop();
			TextWriter console = Console.Out;
			var swLog = new StringWriter();
			// Synchronized because the query writes its log from another thread while this one
			// reads it.
			Console.SetOut(TextWriter.Synchronized(swLog));
			try
			{
				Task<DataTable> query = Task.Run(() => new StandInDatabase(iPort).Query("select 7 as Answer"));
				Assert.True(SpinWait.SpinUntil(() => swLog.ToString().Contains("Reconnecting to Database..."), 60000));
				using (new SqlServerStandIn(iPort))
				{
					DataTable dtResults = await query;
					// The expression column has no declared type, so SQLite reports INTEGER, which
					// TypeOf maps to BigInt, and the value comes back as the long 7L.
					Assert.Equal(7L, dtResults.Rows[0]["Answer"]);
				}
				Assert.Contains("Exception executing query, attempting again", swLog.ToString());
			}
			finally
			{
				Console.SetOut(console);
			}
		}
	}
}
