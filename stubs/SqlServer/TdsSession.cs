// Stand-in for SQL Server: one client connection, read as TDS messages and answered from the
// stand-in's SQLite database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
	/// <summary>
	/// Serves one connection: pre-login, login, SQL batches, sp_executesql calls and attentions,
	/// with the session options FMTONLY and NO_BROWSETABLE.
	/// </summary>
	internal sealed class TdsSession
	{
		private const byte m_bSqlBatch = 0x01, m_bRpc = 0x03, m_bAttention = 0x06, m_bLogin7 = 0x10, m_bPreLogin = 0x12;
		private const byte m_bEndOfMessage = 0x01, m_bResetConnection = 0x08;
		private const ushort m_usExecuteSql = 10;
		private static readonly Regex m_rxOption = new Regex(@"\bSET\s+(\w+)\s+(ON|OFF)\b\s*;?", RegexOptions.IgnoreCase);

		private readonly Stream m_stream;
		private readonly SqliteConnection m_connDatabase;
		private readonly HashSet<string> m_setOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public TdsSession(Stream stream, SqliteConnection connDatabase)
		{
			m_stream = stream;
			m_connDatabase = connDatabase;
		}

		/// <summary>
		/// Answers each message until the client closes the connection or the stand-in stops.
		/// </summary>
		public void Serve()
		{
			try
			{
				while (true)
				{
					byte[] abPayload = ReadMessage(out byte bType, out byte bStatus);
					if ((bStatus & m_bResetConnection) != 0)
						m_setOptions.Clear();
					var response = new TdsResponse();
					switch (bType)
					{
						case m_bPreLogin:
							response.WritePreLogin();
							break;
						case m_bLogin7:
							response.WriteLoginAck();
							break;
						case m_bSqlBatch:
							int iHeaders = BitConverter.ToInt32(abPayload, 0);
							bool bSucceeded = Run(Encoding.Unicode.GetString(abPayload, iHeaders, abPayload.Length - iHeaders), new List<SqliteParameter>(), response, TdsResponse.Done);
							response.WriteDone(TdsResponse.Done, bSucceeded ? (ushort)0 : TdsResponse.DoneError, TdsResponse.CommandOther, 0);
							break;
						case m_bRpc:
							RunProcedure(abPayload, response);
							break;
						case m_bAttention:
							response.WriteDone(TdsResponse.Done, TdsResponse.DoneAttention, TdsResponse.CommandOther, 0);
							break;
						default:
							response.WriteError("Message type " + bType + " is not served");
							response.WriteDone(TdsResponse.Done, TdsResponse.DoneError, TdsResponse.CommandOther, 0);
							break;
					}
					response.Send(m_stream);
				}
			}
			catch (Exception exception) when (exception is IOException || exception is ObjectDisposedException)
			{
				// The client or the stand-in closed the connection.
			}
			finally
			{
				m_stream.Dispose();
			}
		}

		/// <summary>
		/// Reads the packets of one message and joins their data.
		/// </summary>
		private byte[] ReadMessage(out byte bType, out byte bStatus)
		{
			var msPayload = new MemoryStream();
			var abHeader = new byte[8];
			bStatus = 0;
			do
			{
				m_stream.ReadExactly(abHeader);
				bStatus |= abHeader[1];
				var abData = new byte[((abHeader[2] << 8) | abHeader[3]) - abHeader.Length];
				m_stream.ReadExactly(abData);
				msPayload.Write(abData);
			} while ((abHeader[1] & m_bEndOfMessage) == 0);
			bType = abHeader[0];
			return msPayload.ToArray();
		}

		/// <summary>
		/// Runs an sp_executesql call: its first parameter is the statement, its second the
		/// parameters' declarations, and the rest are bound by name.
		/// </summary>
		private void RunProcedure(byte[] abPayload, TdsResponse response)
		{
			var reader = new BinaryReader(new MemoryStream(abPayload), Encoding.Unicode);
			reader.BaseStream.Position = reader.ReadInt32();
			ushort usNameLength = reader.ReadUInt16();
			bool bExecuteSql = usNameLength == 0xFFFF
				? reader.ReadUInt16() == m_usExecuteSql
				: new string(reader.ReadChars(usNameLength)).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase);
			reader.ReadUInt16(); // option flags
			string strError = "Only sp_executesql is served";
			var lstParameters = new List<SqliteParameter>();
			try
			{
				while (bExecuteSql && reader.BaseStream.Position < abPayload.Length)
				{
					string strName = new string(reader.ReadChars(reader.ReadByte()));
					reader.ReadByte(); // status flags
					lstParameters.Add(new SqliteParameter(strName, ReadValue(reader)));
				}
			}
			catch (NotSupportedException exception)
			{
				bExecuteSql = false;
				strError = exception.Message;
			}

			if (!bExecuteSql)
				response.WriteError(strError);
			bool bSucceeded = bExecuteSql && Run((string)lstParameters[0].Value, lstParameters.Skip(2).ToList(), response, TdsResponse.DoneInProc);
			response.WriteReturnStatus();
			response.WriteDone(TdsResponse.DoneProc, bSucceeded ? (ushort)0 : TdsResponse.DoneError, TdsResponse.CommandOther, 0);
		}

		/// <summary>
		/// Reads one parameter value of the types SqlClient sends for int, bigint, float and
		/// nvarchar.
		/// </summary>
		private static object ReadValue(BinaryReader reader)
		{
			byte bType = reader.ReadByte();
			switch (bType)
			{
				case 0x26: // INTN
					reader.ReadByte();
					switch (reader.ReadByte())
					{
						case 0: return DBNull.Value;
						case 1: return reader.ReadByte();
						case 2: return reader.ReadInt16();
						case 4: return reader.ReadInt32();
						default: return reader.ReadInt64();
					}
				case 0x6D: // FLTN
					reader.ReadByte();
					switch (reader.ReadByte())
					{
						case 0: return DBNull.Value;
						case 4: return reader.ReadSingle();
						default: return reader.ReadDouble();
					}
				case 0xE7: // NVARCHAR
					if (reader.ReadUInt16() == 0xFFFF)
						throw new NotSupportedException("nvarchar(max) parameters are not served");
					reader.ReadBytes(5); // collation
					ushort usLength = reader.ReadUInt16();
					return usLength == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(reader.ReadBytes(usLength));
				default:
					throw new NotSupportedException("Parameter type 0x" + bType.ToString("X2") + " is not served");
			}
		}

		/// <summary>
		/// Runs SQL and writes its results, up to the first error. SET statements of session options
		/// among it change the options for the statements after them. Returns false on an error.
		/// </summary>
		private bool Run(string strSql, List<SqliteParameter> lstParameters, TdsResponse response, byte bDone)
		{
			int iPos = 0;
			foreach (Match match in m_rxOption.Matches(strSql))
			{
				if (!RunStatements(strSql.Substring(iPos, match.Index - iPos), lstParameters, response, bDone))
					return false;
				if (match.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase))
					m_setOptions.Add(match.Groups[1].Value);
				else
					m_setOptions.Remove(match.Groups[1].Value);
				iPos = match.Index + match.Length;
			}
			return RunStatements(strSql.Substring(iPos), lstParameters, response, bDone);
		}

		/// <summary>
		/// Runs statements in the database and writes their results, or, in place of what they
		/// wrote, the error that they raised.
		/// </summary>
		private bool RunStatements(string strSql, List<SqliteParameter> lstParameters, TdsResponse response, byte bDone)
		{
			if (string.IsNullOrWhiteSpace(strSql))
				return true;
			long lStart = response.Length;
			lock (m_connDatabase)
			{
				try
				{
					using (SqliteCommand command = m_connDatabase.CreateCommand())
					{
						command.CommandText = strSql;
						command.Parameters.AddRange(lstParameters);
						using (SqliteDataReader reader = command.ExecuteReader())
						{
							do
							{
								if (reader.FieldCount > 0)
									WriteResult(reader, response, bDone);
							} while (reader.NextResult());
							if (reader.RecordsAffected >= 0)
								response.WriteDone(bDone, TdsResponse.DoneMore | TdsResponse.DoneCount, TdsResponse.CommandOther, reader.RecordsAffected);
						}
					}
					return true;
				}
				catch (Exception exception)
				{
					response.Truncate(lStart);
					response.WriteError(exception.Message);
					return false;
				}
			}
		}

		/// <summary>
		/// Writes one result: its columns, with browse information under NO_BROWSETABLE, then its
		/// rows unless FMTONLY is on.
		/// </summary>
		private void WriteResult(SqliteDataReader reader, TdsResponse response, byte bDone)
		{
			var astrNames = new string[reader.FieldCount];
			var aTypes = new ColumnType[reader.FieldCount];
			for (int i = 0; i < reader.FieldCount; i++)
			{
				astrNames[i] = reader.GetName(i);
				aTypes[i] = TypeOf(reader.GetDataTypeName(i));
			}
			response.WriteColumnMetadata(astrNames, aTypes);
			if (m_setOptions.Contains("NO_BROWSETABLE"))
				response.WriteBrowseInfo(reader.GetSchemaTable());

			long lRows = 0;
			while (!m_setOptions.Contains("FMTONLY") && reader.Read())
			{
				var aValues = new object[reader.FieldCount];
				reader.GetValues(aValues);
				response.WriteRow(aValues, aTypes);
				lRows++;
			}
			response.WriteDone(bDone, TdsResponse.DoneMore | TdsResponse.DoneCount, TdsResponse.CommandSelect, lRows);
		}

		/// <summary>
		/// The column type for a declared type, or, for a column without one, for the storage class
		/// of its first value (SQLite's INTEGER holds 64 bits).
		/// </summary>
		private static ColumnType TypeOf(string strDataType)
		{
			string strType = strDataType.ToUpperInvariant();
			if (strType.Contains("BIGINT") || strType == "INTEGER")
				return ColumnType.BigInt;
			if (strType.Contains("INT"))
				return ColumnType.Int;
			if (strType.Contains("REAL") || strType.Contains("FLOA") || strType.Contains("DOUB"))
				return ColumnType.Float;
			return ColumnType.NVarChar;
		}
	}
}
