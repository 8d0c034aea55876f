namespace Interfaces
{
	/// <summary>
	/// IBaseManager 率俊绰 荤侩磊甫 家家峙窍绰瘤 荤侩磊 沥焊甫 悼废 窍绰瘤 茫酒 盔 荐啊 绝澜, count 4锭 荤侩磊 沥焊蔼 犬牢 官厕!
	/// </summary>
	public interface IRegisterAndLogin
	{
		/// <summary>
		/// Both calls report success and a message through LoginResult rather than by exception.
		/// </summary>
		LoginResult Register(User user);
		LoginResult Login(User user);
	}
}
