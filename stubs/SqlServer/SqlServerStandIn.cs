// Stand-in for SQL Server, which no machine here has: a TDS listener on 127.0.0.1 whose SQL runs in
// an in-memory SQLite database. Written from the published TDS specification for the calls that
// System.Data.SqlClient makes for src/Databases/SQLDatabase.cs.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
	/// <summary>
	/// Stand-in for SQL Server. Listens on 127.0.0.1 from construction until Stop and serves every
	/// connection on a task of its own; all connections share one in-memory SQLite database that
	/// lives as long as the stand-in.
	/// </summary>
	public sealed class SqlServerStandIn : IDisposable
	{
		private readonly TcpListener m_listener;
		private readonly SqliteConnection m_connDatabase = new SqliteConnection("Data Source=:memory:");
		private readonly List<TcpClient> m_lstClients = new List<TcpClient>();

		/// <summary>
		/// Starts listening on the given port of 127.0.0.1; 0 takes any free port, which Port tells.
		/// </summary>
		public SqlServerStandIn(int iPort)
		{
			m_connDatabase.Open();
			m_listener = new TcpListener(IPAddress.Loopback, iPort);
			m_listener.Start();
			Task.Run(AcceptClients);
		}

		public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

		private async Task AcceptClients()
		{
			try
			{
				while (true)
				{
					TcpClient client = await m_listener.AcceptTcpClientAsync();
					lock (m_lstClients)
						m_lstClients.Add(client);
					_ = Task.Run(() => new TdsSession(client.GetStream(), m_connDatabase).Serve());
				}
			}
			catch (Exception exception) when (exception is SocketException || exception is ObjectDisposedException)
			{
				// Stop closed the listener.
			}
		}

		/// <summary>
		/// Stops listening, closes every connection and drops the database.
		/// </summary>
		public void Stop()
		{
			m_listener.Stop();
			lock (m_lstClients)
				m_lstClients.ForEach(client => client.Close());
			lock (m_connDatabase)
				m_connDatabase.Dispose();
		}

		public void Dispose()
		{
			Stop();
		}
	}
}
