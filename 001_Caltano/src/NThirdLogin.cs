using UnityEngine;

/// <summary>
///  -- 此接口请发行人员实现 --
/// 
/// NThirdLogin是第三方渠道的包装类, 包括了平台SDK初始化、login、logout以及pay接口, 根据不同的版本号到不同的第三方渠道执行动作
/// 由于Android，IOS第三方渠道不同，需要分开实现
/// 
/// ===========================================================================================
/// 渠道公共接口描述
/// void Init(string jsonData)
/// void Login()
/// void Logout()
/// void Exit(string jsonData) // 退出游戏动作
/// void ShowToolBar() // 某些渠道存在一个悬浮工具栏
/// void HideToolBar() // 隐藏工具栏
/// void Pay(string jsonData)
/// 
/// 某些渠道存在的接口：
/// string ChannelId()
/// string ChannelName()
///	void EnterPlatform(string jsonData) // 某些SDK的EnterPlatform需要不同的参数
///	void SubmitLoginGameRole (string jsonData) // 游戏中上报的角色信息数据为扩展数据字段传入，这里就存ServerId, RolId, RolName等信息
/// ===========================================================================================
/// </summary>
public interface NThirdLogin {
	/// <summary>
	/// Init
	/// </summary>
	void Init (string jsonData);

	/// <summary>
	/// Unlike NChannel, every call here that carries data takes a single JSON string, so field
	/// names are agreed between the game and each implementation rather than fixed by the
	/// signatures.
	/// </summary>
	string ChannelId ();

	/// <summary>
	/// Login and Logout take no callback and return nothing, so their outcome cannot reach the game
	/// through this interface.
	/// </summary>
	string ChannelName ();

	/// <summary>
	/// login
	/// </summary>
	void Login ();

	/// <summary>
	/// logout
	/// </summary>
	void Logout ();

	//原始支付过程：Purchase
	void Pay(string jsonData);
	/// <summary>
	/// Enters the platform.(检测更新)
	/// </summary>
	void EnterPlatform (string jsonData);
	/// <summary>
	/// Submits the login game role.(登陆游戏中上报的角色信息数据为扩展数据字段传入，这里就存ServerId, RolId, RolName等信息，传0为进入游戏) 
	/// </summary>
	void SubmitLoginGameRole (string jsonData);
	/// <summary>
	/// Exit 
	/// </summary>
	void Exit (string jsonData);
	/// <summary>
	/// Shows the tool bar.
	/// </summary>
	void ShowToolBar ();
	/// <summary>
	/// Hides the tool bar.
	/// </summary>
	void HideToolBar ();
	/// <summary>
	/// 内部服务器创建角色，目前用处把数据传给易接方
	/// </summary>
	void CreateRole (string jsonData);

	/// <summary>
	/// 升级角色，目前用处把数据传给易接方
	/// </summary>
	void UpgradeRole (string jsonData);

	/// <summary>
	/// Reports the opt data. 类型39
	/// </summary>
	/// <param name="jsonData">Json data.</param>
	void ReportOptData (string jsonData);

}
