using UnityEngine;

/// <summary>
/// Every call does nothing and the channel queries return empty strings.
/// </summary>
public class NEditorThirdLogin : NThirdLogin {
	
	public NEditorThirdLogin()
		: base()
	{
		
	}
	
	// Init NThirdLogin.
	public void Init(string jsonData){}
	
	//  channel id
	public string ChannelId(){ return string.Empty; }
	
	// channel name
	public string ChannelName(){ return string.Empty; }
	
	// Login
	public void Login(){}
	
	// Logout.
	public void Logout(){}
	
	// 付费接口.
	public void Pay(string jsonData){}
	
	// 进入平台中心.
	public void EnterPlatform(string jsonData){}
	
	// Game Server Login.
	public void SubmitLoginGameRole(string jsonData){}
	
	// 退出 SDK
	public void Exit(string jsonData){}
	
	// 显示 ToolBar.
	public void ShowToolBar(){}
	
	// hide ToolBar.
	public void HideToolBar(){}
	
	// 角色创建.
	public void CreateRole(string jsonData){}
	
	// 角色升级.
	public void UpgradeRole(string jsonData){}
	
	// 行为分析.
	public void ReportOptData(string jsonData){}
}
