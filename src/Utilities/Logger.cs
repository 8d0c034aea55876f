using System;

namespace Utilities
{
	/// <summary>
	/// The project's own logging: writes each line to the console.
	/// </summary>
	public static class Logger
	{
		public static void WriteLine(string strLine)
		{
			Console.WriteLine(strLine);
		}
	}
}
