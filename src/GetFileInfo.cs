/*
 * Describes a download for a client: an array of files, each with a full name and byte length,
 * plus the host address, port and credentials used to fetch them. All values are fixed at
 * construction and exposed read-only; IClient.DownloadFile returns it.
 */
using System;
using System.Net;

namespace Interfaces 
{
	/// <summary>
	/// Client 颇诀
	/// </summary>
	[Serializable]
	public class GetFileInfo
	{
		private FileItem[] files;
		private IPAddress host;
		private int port;
		private string username;
		private string password;

		public FileItem[] Files { get { return this.files; } }
		public IPAddress Host { get { return this.host; } }
		public int Port { get { return this.port; } }
		public string Username { get { return this.username; } }
		public string Password { get { return this.password; } }

		[Serializable]
		public class FileItem
		{
			private string fullName;
			private long length;

			public string FullName { get { return this.fullName; } }
			public long FileLength { get { return this.length; } }

			public FileItem(string fullName, long length)
			{
				this.fullName = fullName;
				this.length = length;
			}
		}

		/// <summary>
		/// The array is kept by reference, so later changes the caller makes to it show through
		/// Files.
		/// </summary>
		public GetFileInfo(FileItem[] files, IPAddress host, int port, string username, string password)
		{
			this.files = files;
			this.username = username;
			this.password = password;
			this.host = host;
			this.port = port;
		}
	}
}
