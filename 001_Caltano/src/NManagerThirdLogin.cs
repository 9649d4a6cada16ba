using UnityEngine;
using System.Collections;

public class NManagerThirdLogin : MonoBehaviour {
	
	private static NManagerThirdLogin m_instance = null;
	
	private NThirdLogin m_ThirdLoginImpl;
	
	public NManagerThirdLogin()
		: base()
	{
		
	}
	
	public static NManagerThirdLogin Instance
	{
		get{ return m_instance; }
	}

	/// <summary>
	/// Creates the single object once and keeps it across scene loads. Instance stays null until
	/// this runs.
	/// </summary>
	public static void Initialize()
	{
		if(null == m_instance)
		{
			GameObject _object = new GameObject("NManagerThirdLogin");
			
			_object.AddComponent<NManagerThirdLogin>();
			
			m_instance = _object.GetComponent<NManagerThirdLogin>();
			
			GameObject.DontDestroyOnLoad(_object);
		}
	}
	
	IEnumerator Start()
	{
		yield return null;
		StartCoroutine(CrontabInit());
	}
	
	IEnumerator CrontabInit()
	{
		yield return null;
	}
	
	public void Init(string jsonData)
	{	
		ThirdLoginImpl.Init(jsonData);
	}
	
	public string ChannelId()
	{
		return ThirdLoginImpl.ChannelId();
	}
	
	public string ChannelName()
	{
		return ThirdLoginImpl.ChannelName();
	}
	
	public void Login()
	{
		ThirdLoginImpl.Login();
	}
	
	public void Logout()
	{
		ThirdLoginImpl.Logout();
	}
	
	public void Pay(string jsonData)
	{
		ThirdLoginImpl.Pay(jsonData);
	}
	
	public void EnterPlatform(string jsonData)
	{
		ThirdLoginImpl.EnterPlatform(jsonData);	
	}
	
	/// <summary>
	/// 自己游戏的账号登录验证接口.
	/// 当前接口调用需要传入当前游戏账号内的角色ID和角色名.
	/// </summary>
	/// <param name='jsonData'>
	/// Json data.
	/// </param>
	public void SubmitLoginGameRole(string jsonData)
	{
		ThirdLoginImpl.SubmitLoginGameRole(jsonData);
	}
	
	/// <summary>
	/// 退出 SDK
	/// </summary>
	/// <param name='jsonData'>
	/// Json data.
	/// </param>
	public void Exit(string jsonData)
	{
		ThirdLoginImpl.Exit(jsonData);
	}
	
	/// <summary>
	/// Shows the tool bar.
	/// </summary>
	public void ShowToolBar()
	{
		ThirdLoginImpl.ShowToolBar();
	}
	
	/// <summary>
	/// Hides the tool bar.
	/// </summary>
	public void HideToolBar()
	{
		ThirdLoginImpl.HideToolBar();
	}
	
	/// <summary>
	/// 自己游戏的角色创建接口.
	///     * 当前接口调用需要传入的参数是当前角色所在账号的角色名称,角色ID.
	/// </summary>
	/// <param name='jsonData'>
	/// Json data.
	/// </param>
	public void CreateRole(string jsonData)
	{
		ThirdLoginImpl.CreateRole(jsonData);
	}
	
	/// <summary>
	/// 自己游戏的角色升级接口. 当前接口调用需要传入角色的当前等级，角色ID，角色名称.
	/// </summary>
	/// <param name='jsonData'>
	/// Json data.
	/// </param>
	public void UpgradeRole(string jsonData)
	{
		ThirdLoginImpl.UpgradeRole(jsonData);
	}
	
	/// <summary>
	/// 行为分析.
	/// </summary>
	/// <param name='jsonData'>
	/// Json data.
	/// </param>
	public void ReportOptData(string jsonData)
	{
		ThirdLoginImpl.ReportOptData(jsonData);
	}
	
	/// <summary>
	/// Created on first use. It is always the Android implementation, whatever the platform.
	/// </summary>
	private NThirdLogin ThirdLoginImpl
	{
		get{
			if(m_ThirdLoginImpl == null)
			{
				m_ThirdLoginImpl = new NAndroidThirdLogin();
			}
			return m_ThirdLoginImpl; 
		}
	}
}
