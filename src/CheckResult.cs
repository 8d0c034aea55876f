/*
 * Immutable serializable pair of a ColorValue and an ExposalValue, set once by the constructor and
 * read back through getters.
 */
using System;

namespace Interfaces
{
	/// <summary>
	/// 引付瘤 叛杭 搬苞.
	/// </summary>
	[Serializable]
	public struct CheckResult
	{
		private ColorValue c;
		private ExposalValue e;

		public ColorValue Color { get { return this.c; } }
		public ExposalValue Exposal { get { return this.e; } }

		public CheckResult(ColorValue color, ExposalValue ex)
		{
			this.c = color;
			this.e = ex;
		}
	}
}
