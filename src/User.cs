/*
 * Plain serializable set of public string fields for a user account, including the password,
 * passed to Register and Login.
 */
using System;

namespace Interfaces
{
	/// <summary>
	/// 荤侩磊 沥焊
	/// </summary>
	[Serializable]
	public class User
	{
		public string email;
		public string username;
		public string address;
		public string phone;
		public string province;
		public string incname;
		public string city;
		public string password;
		public string ipaddress;
	}
}
