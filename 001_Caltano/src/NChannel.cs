using UnityEngine;

/// <summary>
///  -- 此接口请发行人员实现 --
/// 
/// NChannel是第三方渠道的包装类, 包括了平台SDK初始化、login、logout以及pay接口, 根据不同的版本号到不同的第三方渠道执行动作
/// 由于Android，IOS第三方渠道不同，需要分开实现
/// 
/// ===========================================================================================
/// 渠道公共接口描述
/// void Init(MonoBehaviour gameObject) // 传入Unity场景中的一个GameObject，渠道SDk建议传这个MonoBehaviour进去，最好在他们的Initiate中调用Unity的DontDestroyOnLoad传入的MonoBehaviour，这个可以在进入游戏之前就可以获取的，一般建议在我们的ManagerChannel.Init()中实现这个初始化且只要执行一次
/// void Login(Callback<bool>); callback是通知MNGH游戏是否执行login成功了
/// void Logout()
/// void Exit() // 退出游戏动作
/// void ShowToolBar() // 某些渠道存在一个悬浮工具栏
/// void HideToolBar() // 隐藏工具栏
/// void AccountSwitch() // 不同渠道切换账户的接口不一样
/// void Pay(ProductPack pack, NManagerChannel.PayDelegate payDelegate); 
/// 
/// 某些渠道存在的接口：
/// MonoBehaviour OnGetMonoBehaviour() : 从渠道SDk获取到的MonoBehaviour
/// string ChannelId()
/// string ChannelName()
/// bool IsLogined() // 是否已经登陆了渠道, 由于渠道的账户系统是单机版游戏与网游打通了账户体系，因此游戏启动第一次回去调用Login，在之后次启动就只需要执行IsLogined返回后就可以调用UserId获取到 userId开始游戏流程		-- 当前的IOS设备中测试版SDK需要做这一步才能明确
/// void Login(...) // 此版SDK没有Login专用的参数, 某些SDK的Login需要不同的参数, 希望本Login返回SDK的Login接口可接受的object做参数
/// void Logout(...) // 此版SDK没有logout专属参数, 某些SDK的logout需要不同的参数, 希望本logout返回SDK的logout接口可接受的object做参数
///	void EnterPlatform() // 此版SDK没有EnterPlatform专属参数, 某些SDK的EnterPlatform需要不同的参数, 希望本EnterPlatform返回SDK的EnterPlatform接口可接受的object做参数
/// bool SupportPlatform()	// 渠道是否支持管理平台
/// void SubmitLoginGameRole (int dataType) // 游戏中上报的角色信息数据为扩展数据字段传入，这里就存ServerId, RolId, RolName等信息，传0为进入游戏中数据，传1为角色升级时的数据
/// bool IsFunctionSupported (string functionName) // 判断是否支持该功能函数 -- 提供给使用方自定义的接口
/// void CallFunc (string functionName) // 执行自定义的接口
///	string OrderId () // 获取订单ID
/// string Ext () // 获取扩展字段信息
/// string UserId() // 获取渠道UserId信息
/// bool IsGuest() // 当前是否是游客登录的
///	void HandlePay(EProductResult result) // 是否处理渠道返回的支付信息
/// void Pay (string productId, NManagerChannel.PayDelegate payDelegate) // 传入ProductId支付
/// void Pay (NManagerChannel.PayDelegate payDelegate) // 支付默认商品, 部分渠道只支持json串内的商品信息支付，所以添加了这个接口
/// void UserExternalCall (string msg) // 用户相关, 更新角色信息, msg一般是个json串
/// void IAPExternalCall (string msg) // iap相关，充值道具信息更新
/// void BindingAccount (Callback<bool, string> callback) // 绑定第3方账号，Facebook绑定账号成功返回一个编码字符串，其他账号对应唯一ID
/// ===========================================================================================
/// </summary>
public interface NChannel {
	/// <summary>
	/// Init 
	/// </summary>
	void Init (MonoBehaviour gameObject);
	/// <summary>
	/// Channels the identifier. 
	/// </summary>
	string ChannelId ();
	/// <summary>
	/// Channels the name. 
	/// </summary>
	string ChannelName ();
	/// <summary>
	/// Determines whether this instance is logined. am3
	/// </summary>
	/// <returns><c>true</c> if this instance is logined; otherwise, <c>false</c>.</returns>
	bool IsLogined ();

	/// <summary>
	/// Login 游客登录
	/// </summary>
	/// <param name="callback">Callback.</param>
	void Login (Callback<bool> callback);

	/// <summary>
	/// Logout
	/// </summary>
	void Logout ();
	/// <summary>
	///  Exit this instance.
	/// </summary>
	void Exit ();

	/// <summary>
	/// Shows the tool bar.
	/// </summary>
	void ShowToolBar ();
	/// <summary>
	/// Hides the tool bar.
	/// </summary>
	void HideToolBar ();
	/// <summary>
	/// Account switch.
	/// </summary>
	void AccountSwitch ();
	/// <summary>
	/// Enters the platform. 进入平台
	/// </summary>
	void EnterPlatform ();
	/// <summary>
	/// Determines whether this instance is support platform. 是否支持platform
	/// </summary>
	/// <returns><c>true</c> if this instance is support platform; otherwise, <c>false</c>.</returns>
	bool SupportPlatform ();
	/// <summary>
	/// Submits the login game role. am3
	/// </summary>
	/// <param name="dataType">Data type.0：角色进入游戏时上报。1：角色升级时上报</param>
	void SubmitLoginGameRole (int dataType);

	/// <summary>
	/// Determines whether this instance is function supported the specified functionName. am3
	/// </summary>
	/// <returns><c>true</c> if this instance is function supported the specified functionName; otherwise, <c>false</c>.</returns>
	/// <param name="functionName">Function name.</param>
	bool IsFunctionSupported (string functionName);
	/// <summary>
	/// Calls the func. am3
	/// </summary>
	/// <param name="functionName">Function name.</param>
	void CallFunc (string functionName);

	/// <summary>
	/// Gets the order identifier. am3
	/// </summary>
	/// <returns>The order identifier.</returns>
	string OrderId ();

	/// <summary>
	/// Gets the ext. am3
	/// </summary>
	/// <returns>The ext.</returns>
	string Ext ();
	/// <summary>
	/// Users the identifier.
	/// </summary>
	string UserId ();
	/// <summary>
	/// Determines whether this instance is guest.
	/// </summary>
	/// <returns><c>true</c> if this instance is guest; otherwise, <c>false</c>.</returns>
	bool IsGuest();

	/// <summary>
	/// Handles the pay.
	/// </summary>
	/// <param name="result">Result.</param>
	void HandlePay (EProductResult result);
	/// <summary>
	/// Pay 根据商品ID来执行支付
	/// </summary>
	/// <param name="productId">Product identifier.</param>
	/// <param name="payDelegate">Pay delegate.</param>
	void Pay (string productId, NManagerChannel.PayDelegate payDelegate);

	/// <summary>
	/// Pay 支付默认商品 am3
	/// </summary>
	/// <param name="payDelegate">支付代理</param>
	void Pay (NManagerChannel.PayDelegate payDelegate);

	/// <summary>
	/// Users the external call.
	/// </summary>
	/// <param name="msg">Message.</param>
	void UserExternalCall (string msg);

	/// <summary>
	/// Iaps the external call.
	/// </summary>
	/// <param name="msg">Message.</param>
	void IAPExternalCall (string msg);
	/// <summary>
	/// Bindings the account. am3
	/// </summary>
	/// <param name="callback">Callback.</param>
	void BindingAccount (Callback<bool, string> callback);
}
