/*
 * Immutable serializable set of red, green and blue integers plus a range, passed with a color to
 * the CheckImage and ProcessImage overloads; values are stored as given, with no bounds check.
 */
using System;

namespace Interfaces
{
	/// <summary>
	/// ColorHelper寄的摆 抗惑 巴胶阿
	/// </summary>
	[Serializable]
	public class ColorParam
	{
		private int red;
		private int green;
		private int blue;
		private int range;

		public int Red { get { return red; } }
		public int Green { get { return green; } }
		public int Blue { get { return blue; } }
		public int Range { get { return range; } }
		public ColorParam(int r, int g, int b, int ran)
		{
			this.red = r;
			this.green = g;
			this.blue = b;
			this.range = ran;
		}
	}
}
