/*
 * Runs SQL Server queries and table writes for a subclass that supplies the connection string.
 * Query and Insert each build a fresh connection per call and retry failures through Reconnect,
 * which closes the connection, pauses and substitutes a new one. The connection is closed before
 * returning or rethrowing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using Utilities;

namespace Interfaces.Databases
{
	public abstract class SqlDatabase
	{
		public SqlConnection Connection()
		{
			return new SqlConnection(GetConnectionString());
		}

		public DataTable Query(string strQuery)
		{
			// Setup connection and query
			var conn = new SqlConnection(GetConnectionString());
			var dataset = new DataSet();
			int i;
			SqlDataAdapter command;

			// Up to five attempts; each failure is logged, waits five seconds and replaces the
			// connection before trying again, and the last failure is thrown to the caller.
			for (i = 0; i < m_iRetries; i++)
			{
				try
				{
					conn.Open();
					// A new DataSet per attempt discards any tables partly filled by a failed
					// attempt.
					dataset = new DataSet();
					command = new SqlDataAdapter(strQuery, conn);
					// ConnectionTimeout is in seconds, matching CommandTimeout.
					command.SelectCommand.CommandTimeout = conn.ConnectionTimeout;
					command.Fill(dataset);
				}
				catch (Exception exception)
				{
					Logger.WriteLine("Exception executing query, attempting again");
					Logger.WriteLine(exception.ToString());
					// On the fifth failure (i == 4) the exception is rethrown with its original
					// stack.
					if (i == m_iRetries - 1)
					{
						conn.Close();
						throw;
					}
					Reconnect(ref conn);
					continue;
				}
				break;
			}

			conn.Close();
			// Fails if the query returns no result set. Removing the table detaches it so callers
			// can add it to their own DataSet.
			DataTable dt = dataset.Tables[0];
			dt.DataSet.Tables.Remove(dt);

			return dt;
		}

		public virtual void Insert(DataTable dtDataTable)
		{
			var conn = new SqlConnection(GetConnectionString());
			var strQuery = "select * from " + dtDataTable.TableName;

			for (int i = 0; i < m_iRetries; i++)
			{
				try
				{
					conn.Open();
					var command = new SqlDataAdapter(strQuery, conn);
					// The builder generates insert, update and delete commands from the select's
					// schema; Update applies each row's state.
					new SqlCommandBuilder(command);
					command.Update(dtDataTable);
					command.Dispose();
				}
				catch (Exception exception)
				{
					Logger.WriteLine("Exception executing query, attempting again");
					Logger.WriteLine(exception.ToString());
					if (i == m_iRetries - 1)
					{
						conn.Close();
						throw;
					}
					Reconnect(ref conn);
                    continue;
				}
				break;
			}

			conn.Close();
		}

		/// <summary>
		/// Poorly attempts to reconnect to the database
		/// </summary>
		/// <param name="connection">Connection TO reconnect</param>
		private void Reconnect(ref SqlConnection connection)
		{
			Logger.WriteLine("Reconnecting to Database...");
			connection.Close();
			// Blocks the calling thread for five seconds.
			Thread.Sleep(m_iSleepTime);
			connection = new SqlConnection(GetConnectionString());
		}

		/// <summary>
		/// Called for every new connection, including each reconnect.
		/// </summary>
		protected abstract string GetConnectionString();
		private readonly int m_iRetries = 5;
		private readonly int m_iSleepTime = 5000; // 5 second
	}
}
