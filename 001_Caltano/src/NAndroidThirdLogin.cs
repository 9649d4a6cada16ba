/*
 * Forwards each third-party login, payment and role-reporting call to an Android-side class
 * through NUtils.CallAndroidInstanceFunc, naming the target method as a string and passing
 * jsonData as the argument where the method takes one. The class keeps no state beyond the target
 * class name. ChannelId and ChannelName return whatever string the Android call yields.
 */
using UnityEngine;

public class NAndroidThirdLogin : NThirdLogin {
	
	/// <summary>
	/// Fully qualified name of the Android class that every call here targets; each method passes
	/// it as the first argument.
	/// </summary>
	private string m_className = "com.norbelio.game.NThirdLogin";
	
	public NAndroidThirdLogin()
		: base()
	{
		
	}
	
	// Init NThirdLogin.
	public void Init(string jsonData)
	{
		// The jsonData string is handed over as given, with no parsing or checking on this side.
		NUtils.CallAndroidInstanceFunc(m_className, "Init", jsonData);
	}
	
	//  channel id
	public string ChannelId()
	{
		return NUtils.CallAndroidInstanceFunc<string>(m_className, "ChannelId");
	}
	
	// channel name
	public string ChannelName()
	{
		return NUtils.CallAndroidInstanceFunc<string>(m_className, "ChannelName");
	}
	
	// Login
	public void Login()
	{
		NUtils.CallAndroidInstanceFunc(m_className, "Login");
	}
	
	// Logout.
	public void Logout()
	{
		NUtils.CallAndroidInstanceFunc(m_className, "Logout");
	}
	
	// 付费接口.
	public void Pay(string jsonData)
	{
		NUtils.CallAndroidInstanceFunc(m_className, "Pay", jsonData);
	}
	
	// 进入平台中心.
	public void EnterPlatform(string jsonData)
	{
		// The Android-side method called is UserCenter, not EnterPlatform, so renaming either side
		// breaks this call.
		NUtils.CallAndroidInstanceFunc(m_className, "UserCenter", jsonData);
	}
	
	// Game Server Login.
	public void SubmitLoginGameRole(string jsonData)
	{
		NUtils.CallAndroidInstanceFunc(m_className, "SubmitLoginGameRole", jsonData);
	}
	
	// 退出 SDK	
	public void Exit(string jsonData)
	{
		NUtils.CallAndroidInstanceFunc(m_className, "Exit", jsonData);
	}
	
	// 显示 ToolBar.
	public void ShowToolBar()
	{
		NUtils.CallAndroidInstanceFunc(m_className, "ShowToolBar");
	}
	
	// hide ToolBar.
	public void HideToolBar()
	{
		NUtils.CallAndroidInstanceFunc(m_className, "HideToolBar");
	}
	
	// 角色创建.
	public void CreateRole(string jsonData)
	{
		NUtils.CallAndroidInstanceFunc(m_className, "CreateRole", jsonData);
	}
	
	// 角色升级.
	public void UpgradeRole(string jsonData)
	{
		NUtils.CallAndroidInstanceFunc(m_className, "UpgradeRole", jsonData);
	}
	
	// 行为分析.
	public void ReportOptData(string jsonData)
	{
		NUtils.CallAndroidInstanceFunc(m_className, "ReportOptData", jsonData);
	}
}
