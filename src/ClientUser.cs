/*
 * Serializable record of a client's name, IP address, area and current short date, with a mutable
 * success flag and message. Two instances are equal when IP and date match, so one IP counts as
 * one user per day.
 */
using System;

namespace Interfaces
{
	/// <summary>
	/// 努扼捞攫飘俊辑 力傍茄 荤侩磊 沥焊.
	/// </summary>
	[Serializable]
	public sealed class ClientUser
	{
		private string name;
		private string ip;
		private string message;
		private bool sucessful;
		private string date;
		private readonly int area;

		private ClientUser()
		{
		}

		public ClientUser(string na, string ipad, int area)
		{
			this.name = na;
			this.ip = ipad;
			this.sucessful = true;
			// The date is the local short date string from the current culture, and it takes part
			// in identity.
			this.date = DateTime.Now.ToShortDateString();
			this.area = area;
		}

		public override int GetHashCode()
		{
			// Hashes the concatenated IP and date so that users that are equal also share a hash.
			return (this.ip + this.date).GetHashCode();
		}

		public override bool Equals(object obj)
		{
			ClientUser user = obj as ClientUser;
			if (user == null)
				return false;
			else
			{
				// Equality compares IP and date, the same fields the hash combines.
				return user.ip == this.ip && user.date == this.date;
			}
		}

		private bool IsLegalIPAddress(string ip)
		{
			return true;
		}

		public string Name { get { return this.name; } }
		public string IPAddress { get { return this.ip; } }
		public bool Sucessful
		{
			get { return this.sucessful; }
			set { this.sucessful = value; }
		}
		public string Message
		{
			get { return this.message; }
			set { this.message = value; }
		}
		public string Date { get { return this.date; } }
		public int Area { get { return this.area; } }

		public  void UpdateDate()
		{
			string now = DateTime.Now.ToShortDateString();
			// Changing the date changes the hash, so remove an instance from any hashed collection
			// before calling this.
			if (now != this.date)
				this.date = now;
		}
	}
}
