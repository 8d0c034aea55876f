/*
 * Immutable success flag and message returned by Register and Login.
 */
using System;

namespace Interfaces
{
	/// <summary>
	/// 肺弊牢, 力炼 傈价 搬苞
	/// </summary>
	[Serializable]
	public struct LoginResult
	{
		private bool sucess;
		private string message;

		public bool Sucess { get { return this.sucess; } }
		public string Message { get { return this.message; } }
		public LoginResult(bool s, string str)
		{
			this.sucess = s;
			this.message = str;
		}
	}
}
