// Stand-in for SQL Server: writes the server's side of TDS (tokens and packets), as the published
// TDS specification lays them out.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServer
{
	/// <summary>
	/// The column types the stand-in answers with.
	/// </summary>
	internal enum ColumnType { Int, BigInt, Float, NVarChar }

	/// <summary>
	/// One response message: tokens gathered in memory, then sent as tabular result packets.
	/// </summary>
	internal sealed class TdsResponse
	{
		public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
		public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
		public const ushort CommandSelect = 0xC1, CommandOther = 0;
		private const int m_iPacketSize = 4096;
		private const int m_iNVarCharBytes = 8000;
		/// <summary>
		/// Latin1_General_CI_AS: LCID 0x0409 with its flags, then sort id 52.
		/// </summary>
		private static readonly byte[] m_abCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		private readonly MemoryStream m_msData = new MemoryStream();
		private readonly BinaryWriter m_writer;

		public TdsResponse()
		{
			m_writer = new BinaryWriter(m_msData);
		}

		/// <summary>
		/// Pre-login answer: version, no encryption, the default instance and no MARS.
		/// </summary>
		public void WritePreLogin()
		{
			byte[,] abOptions = { { 0x00, 6 }, { 0x01, 1 }, { 0x02, 1 }, { 0x04, 1 } };
			int iOffset = abOptions.GetLength(0) * 5 + 1;
			for (int i = 0; i < abOptions.GetLength(0); i++)
			{
				m_writer.Write(abOptions[i, 0]);
				WriteBigEndian((ushort)iOffset);
				WriteBigEndian(abOptions[i, 1]);
				iOffset += abOptions[i, 1];
			}
			m_writer.Write((byte)0xFF);
			m_writer.Write(new byte[] { 16, 0, 0, 0, 0, 0 });
			m_writer.Write(new byte[] { 2, 0, 0 }); // encryption not supported, instance matches, MARS off
		}

		/// <summary>
		/// Login answer for any user: database, collation, acknowledgement at TDS 7.4, packet size.
		/// </summary>
		public void WriteLoginAck()
		{
			WriteToken(0xE3, writer => { writer.Write((byte)1); WriteBVarChar(writer, "master"); WriteBVarChar(writer, "master"); });
			WriteToken(0xE3, writer => { writer.Write((byte)7); writer.Write((byte)m_abCollation.Length); writer.Write(m_abCollation); writer.Write((byte)0); });
			WriteToken(0xAD, writer =>
			{
				writer.Write((byte)1);
				writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
				WriteBVarChar(writer, "SqlServerStandIn");
				writer.Write(new byte[] { 16, 0, 0, 0 });
			});
			string strSize = m_iPacketSize.ToString();
			WriteToken(0xE3, writer => { writer.Write((byte)4); WriteBVarChar(writer, strSize); WriteBVarChar(writer, strSize); });
			WriteDone(Done, 0, CommandOther, 0);
		}

		public void WriteColumnMetadata(string[] astrNames, ColumnType[] aTypes)
		{
			m_writer.Write((byte)0x81);
			m_writer.Write((ushort)astrNames.Length);
			for (int i = 0; i < astrNames.Length; i++)
			{
				m_writer.Write(0u); // user type
				m_writer.Write((ushort)0x05); // nullable, read/write
				if (aTypes[i] == ColumnType.NVarChar)
				{
					m_writer.Write((byte)0xE7);
					m_writer.Write((ushort)m_iNVarCharBytes);
					m_writer.Write(m_abCollation);
				}
				else
				{
					m_writer.Write(aTypes[i] == ColumnType.Float ? (byte)0x6D : (byte)0x26);
					m_writer.Write(aTypes[i] == ColumnType.Int ? (byte)4 : (byte)8);
				}
				WriteBVarChar(m_writer, astrNames[i]);
			}
		}

		/// <summary>
		/// Browse information from a result's schema: its base tables (TABNAME), then each column's
		/// table, key and expression status and base name (COLINFO).
		/// </summary>
		public void WriteBrowseInfo(DataTable dtSchema)
		{
			List<string> lstTables = dtSchema.Rows.Cast<DataRow>()
				.Select(row => row["BaseTableName"] as string)
				.Where(strTable => !string.IsNullOrEmpty(strTable)).Distinct().ToList();
			WriteToken(0xA4, writer => lstTables.ForEach(strTable => { writer.Write((byte)1); WriteUsVarChar(writer, strTable); }));
			WriteToken(0xA5, writer =>
			{
				foreach (DataRow row in dtSchema.Rows)
				{
					string strBase = row["BaseColumnName"] as string;
					bool bExpression = row["IsExpression"] as bool? ?? false;
					byte bStatus = (byte)((bExpression ? 0x04 : 0) | (row["IsKey"] as bool? == true ? 0x08 : 0));
					bool bRenamed = !bExpression && strBase != (string)row["ColumnName"];
					writer.Write((byte)((int)row["ColumnOrdinal"] + 1));
					writer.Write((byte)(lstTables.IndexOf(row["BaseTableName"] as string) + 1));
					writer.Write((byte)(bStatus | (bRenamed ? 0x20 : 0)));
					if (bRenamed)
						WriteBVarChar(writer, strBase);
				}
			});
		}

		public void WriteRow(object[] aValues, ColumnType[] aTypes)
		{
			m_writer.Write((byte)0xD1);
			for (int i = 0; i < aValues.Length; i++)
			{
				object value = aValues[i];
				if (value == null || value is DBNull)
				{
					if (aTypes[i] == ColumnType.NVarChar)
						m_writer.Write(ushort.MaxValue);
					else
						m_writer.Write((byte)0);
					continue;
				}
				switch (aTypes[i])
				{
					case ColumnType.Int:
						m_writer.Write((byte)4);
						m_writer.Write(Convert.ToInt32(value));
						break;
					case ColumnType.BigInt:
						m_writer.Write((byte)8);
						m_writer.Write(Convert.ToInt64(value));
						break;
					case ColumnType.Float:
						m_writer.Write((byte)8);
						m_writer.Write(Convert.ToDouble(value));
						break;
					default:
						byte[] abText = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
						m_writer.Write((ushort)abText.Length);
						m_writer.Write(abText);
						break;
				}
			}
		}

		public void WriteDone(byte bToken, ushort usStatus, ushort usCommand, long lRows)
		{
			m_writer.Write(bToken);
			m_writer.Write(usStatus);
			m_writer.Write(usCommand);
			m_writer.Write(lRows);
		}

		/// <summary>
		/// A procedure's return status, 0.
		/// </summary>
		public void WriteReturnStatus()
		{
			m_writer.Write((byte)0x79);
			m_writer.Write(0);
		}

		/// <summary>
		/// An error of severity 16, which SqlClient throws as a SqlException with this message.
		/// </summary>
		public void WriteError(string strMessage)
		{
			WriteToken(0xAA, writer =>
			{
				writer.Write(50000);
				writer.Write((byte)1);
				writer.Write((byte)16);
				WriteUsVarChar(writer, strMessage);
				WriteBVarChar(writer, "SqlServerStandIn");
				WriteBVarChar(writer, "");
				writer.Write(1);
			});
		}

		public long Length
		{
			get
			{
				m_writer.Flush();
				return m_msData.Length;
			}
		}

		/// <summary>
		/// Drops the tokens written after the given length.
		/// </summary>
		public void Truncate(long lLength)
		{
			m_writer.Flush();
			m_msData.SetLength(lLength);
		}

		/// <summary>
		/// Sends the tokens as tabular result packets of at most the negotiated packet size.
		/// </summary>
		public void Send(Stream stream)
		{
			m_writer.Flush();
			byte[] abData = m_msData.ToArray();
			int iPos = 0;
			byte bPacket = 1;
			do
			{
				int iChunk = Math.Min(m_iPacketSize - 8, abData.Length - iPos);
				int iLength = iChunk + 8;
				bool bLast = iPos + iChunk == abData.Length;
				stream.Write(new byte[] { 0x04, (byte)(bLast ? 1 : 0), (byte)(iLength >> 8), (byte)iLength, 0, 0, bPacket++, 0 });
				stream.Write(abData, iPos, iChunk);
				iPos += iChunk;
			} while (iPos < abData.Length);
			stream.Flush();
		}

		/// <summary>
		/// A token whose body follows its length as a USHORT.
		/// </summary>
		private void WriteToken(byte bToken, Action<BinaryWriter> writeBody)
		{
			var msBody = new MemoryStream();
			var writer = new BinaryWriter(msBody);
			writeBody(writer);
			writer.Flush();
			m_writer.Write(bToken);
			m_writer.Write((ushort)msBody.Length);
			m_writer.Write(msBody.ToArray());
		}

		private void WriteBigEndian(ushort usValue)
		{
			m_writer.Write((byte)(usValue >> 8));
			m_writer.Write((byte)usValue);
		}

		private static void WriteBVarChar(BinaryWriter writer, string strText)
		{
			writer.Write((byte)strText.Length);
			writer.Write(Encoding.Unicode.GetBytes(strText));
		}

		private static void WriteUsVarChar(BinaryWriter writer, string strText)
		{
			writer.Write((ushort)strText.Length);
			writer.Write(Encoding.Unicode.GetBytes(strText));
		}
	}
}
