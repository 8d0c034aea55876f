using System;

namespace Interfaces
{
    /// <summary>
	/// 辑滚俊辑 力傍茄 捞固瘤俊辑 八荤檬肺 溅,入,磷隆阑 牢侥窍绰 弃磐啊 档溅窃
	/// </summary>
	[Serializable]
	public enum ColorValue
	{
		/// <summary>
		/// Right is the first member and value zero, so it is the default.
		/// </summary>
		Right, Red, Cyan, Green, Magenta, Blue, Yellow
	}
	/// <summary>
	/// 辑滚俊辑 力傍茄 捞固瘤俊辑 八荤檬肺 敌免档 累阑锭 恐车 弃磐啊 档溅窃
	/// </summary>
	[Serializable]
	public enum ExposalValue 
    {
		/// <summary>
		/// Members run from most overexposed to most underexposed, with Right in the middle at
		/// value two.
		/// </summary>
		GraveExposalOver, //栋侩 惑困 乔眶苞 
        ExposalOver, // 乔眶苞
		Right, //沥惑
		ExposalLack, //乔眶何练
        GraveExposalLack // 栋侩 惑困 乔眶何练
	}
    /// <summary>
    /// 捞固瘤 贸府 溅档 沥焊
    /// </summary>
    [Serializable]
    public enum ProcessCondition
    {
        /// <summary>
        /// Member names match ExposalValue but the numeric values differ, so convert by name, not
        /// by casting.
        /// </summary>
        Normal, ExposalLack, ExposalOver
    }
}
