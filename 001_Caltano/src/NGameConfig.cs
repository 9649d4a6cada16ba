/*
 * Holds client connection and language settings as static state and builds request URLs from it on
 * each read. Server roots can be overridden through the PlayerPrefs keys ServerListUrl,
 * OauthLoginUrl and MyIpUrl, falling back to the built-in defaults. InitConfig should run before
 * Language or ClientType is relied on. It restores the saved language, falls back to the system
 * language, forces English when the result is not supported, and switches the client type to
 * Overseas.
 */
using UnityEngine;
using System;
using Facebook.Unity;

public class NGameConfig
{
	public static int GFHost;
	public static int GFAuth;
    public static int GFServerlist;

	private static string m_noticeUrl = string.Empty;
	public static string kNoticeUrl {
		get { return m_noticeUrl; }
		// Inserts the current language name before the extension; with English, "notice.html"
		// becomes "notice_English.html". Every ".html" is replaced, and a later language change
		// does not update the stored value.
		set { 
			string language = string.Format("_{0}.html", Language);
			m_noticeUrl = value.Replace(".html", language);
		}
	}

	#region 下载服务器接口
	
	public static string BundleServerPath = "http://192.168.80.84";
	
	public static string OBBBundleServerPath = "https://cdn.gamesvc.example";// 外网
	#endregion
	
	#region 客户端配置接口
	
	public static string HostAndPort = string.Empty;
	
	public static string UpdateUrl = string.Empty;
	
	// 当前游戏版本
	public static string Version = "1.1.36.1";
	
	// 登陆服务器
	private static string m_anysdkOauthLoginServer = "http://auth-m-gamea.partner.example:9100/login/partner/partnerlogin";
	
	// 自建第三方登录服务器
	[NoToLua]
	private static string ThirdOauthLoginServer { get { return PlayerPrefs.GetString("OauthLoginUrl", m_thirdOauthLoginServer); } }
	private static string m_thirdOauthLoginServer = "http://server-kp.gamesvc.example:9050";
	
	// 获取服务器列表的地址
	private static string m_serverIpConfig = "http://serverlist.gamesvc.example/";
	
	// 获取外网Ip
	public static string MyIpUrl { get { return PlayerPrefs.GetString("MyIpUrl", m_myIpUrl); } set { m_myIpUrl = value; } }
	/// <summary>
	/// The MyIpUrl setter writes this field, but the getter returns the saved MyIpUrl preference
	/// whenever one exists. A value that was set is read back only when no preference is stored.
	/// </summary>
	private static string m_myIpUrl = "http://myip.gamesvc.example:1053/myip";
	#endregion

	/// <summary>
	/// 账号中心登录
	/// </summary>
	[NoToLua]
	public static string AnySDKOauthLoginServer
	{
		get
		{
			// An even GFAuth uses the default login server and an odd one replaces one host label.
			// C# % keeps the sign of the dividend, so −3 % 2 is −1, which is non-zero and also
			// takes the replaced host.
			if(GFAuth % 2 == 0)
			{
				return m_anysdkOauthLoginServer;
			}
			
			return m_anysdkOauthLoginServer.Replace("gamea", "gamea-gf");
		}
	}
	
	private static ESystemLanguage m_language = ESystemLanguage.Chinese;
	
	private static EClientType m_clientType = EClientType.China;
	
	private static string ServerIpConfig
	{
		get { return PlayerPrefs.GetString("ServerListUrl", m_serverIpConfig); }
	}
	
	public static string ServerInfoUrl
	{
		get { return ServerIpConfig + "/serverlist/api/queryList"; }
	}
	
	public static string ServerCheckUrl
	{
		get { return ServerIpConfig + "/serverlist/api/checkServerStatus"; }
	}
	
	public static string ServerUrl
	{
		get
		{
			string channel = NManagerChannel.ChannelId();
			
			string url = string.Format("{0}?channel={1}&platform={2}&version={3}&timezone={4}", 
			                           ServerInfoUrl, channel, (int)NGlobal.MGame.DeviceType, Version, NUtils.GetTimeZoneHour());
            NDebug.Log("url : {0}" , url);
			return url;
		}
	}
	
	public static string ThirdOauthLoginUrl
	{
		get
		{
			// The server root is concatenated into the format string, so a brace in an
			// OauthLoginUrl override makes string.Format throw FormatException. If
			// CurrentAccessToken is null, reading TokenString throws NullReferenceException.
			return string.Format(ThirdOauthLoginServer + "/login/facebook/facebooklogin?accessToken={0}&channel={1}", 
			                     Uri.EscapeDataString(AccessToken.CurrentAccessToken.TokenString), NManagerChannel.ChannelId());
		}
	}
	
	public static string ThirdOauthGuestLoginUrl
	{
		get
		{
			string uuid = NManagerPlatform.Instance.GetUUId();
			
			return string.Format(ThirdOauthLoginServer + "/login/guest/guestlogin?guest={0}&channel={1}", uuid, NManagerChannel.ChannelId());
		}
	}
	
	public static ESystemLanguage Language
	{
		get { return m_language; }
		
		set 
		{ 
			m_language = value;
			
			// Saves the choice as an int under the Language key, which InitConfig reads back on
			// the next start.
			PlayerPrefs.SetInt("Language", (int)m_language);
		}
	}
	
	public static string LanguageTTFName()
	{
		if(NGlobal.SysConfig != null)
		{
			// Looks up the font under the language's enum name, such as "English". A missing
			// SysConfig or a missing entry falls back to English_font.
			string result = NGlobal.SysConfig.GetStringValue(Language.ToString());
			
			if(result != null)
			{
				return result; 
			}
		}
		
		return "English_font";
	}
	
	public static void InitLanguageTTF()
	{
		if(NGlobal.Instance == null)
		{
			return;
		}
		
		// Every loadByPath font gets the language font, loaded again for each element. The
		// loadBySelf fonts are loaded by their own GameObject name, so they do not depend on
		// Language.
		for(int i = 0; i < NGlobal.Instance.loadByPath.Length; i++)
		{
			NGlobal.Instance.loadByPath[i].dynamicFont = NManagerResources2.LoadOne<Font>(string.Format("Font/{0}", LanguageTTFName()));
		}
		
		for(int i = 0; i < NGlobal.Instance.loadBySelf.Length; i++)
		{
			NGlobal.Instance.loadBySelf[i].dynamicFont = NManagerResources2.LoadOne<Font>(string.Format("Font/{0}", 
			                                                                                           NGlobal.Instance.loadBySelf[i].gameObject.name));
		}
	}
	
	public static EClientType ClientType { get { return m_clientType; } }

	public static void InitConfig()
	{
		ESystemLanguage[] sysLanguaeEpect = {
			ESystemLanguage.Chinese,
			ESystemLanguage.English,  
			ESystemLanguage.German,
			ESystemLanguage.Spanish,
			ESystemLanguage.French,
			ESystemLanguage.Italian,
			ESystemLanguage.Portuguese,
			ESystemLanguage.Russian,
			ESystemLanguage.Turkish,
			ESystemLanguage.Zh_hant,
			ESystemLanguage.Japanese,
			ESystemLanguage.Thai,
			ESystemLanguage.Indonesian,
			ESystemLanguage.Korean,
			ESystemLanguage.Vietnamese
		};
		
		try
		{
			int languageCode = PlayerPrefs.GetInt("Language", -1);
			
			// The saved code is cast straight to the enum, which never throws for undefined
			// values. Only Unknown is replaced, by the system language converted by its numeric
			// value, so the list check below is what rejects unsupported codes.
			m_language = (ESystemLanguage)languageCode;
			
			if(m_language == ESystemLanguage.Unknown)
			{
				m_language = (ESystemLanguage)Application.systemLanguage; 
			}
		}
		catch(Exception ex)
		{
            NDebug.LogError("Language Exception : {0}", ex.Message);
		}
		
		bool isValid = false;
		
		for(int i = 0; i < sysLanguaeEpect.Length; i++)
		{
			if(m_language == sysLanguaeEpect[i])
			{
				isValid = true;
				
				break;
			}
		}
		
		if(!isValid)
		{
			// Going through the Language setter also saves English to PlayerPrefs, while a
			// supported language found above is kept without saving.
			Language = ESystemLanguage.English;
		}
		
		NDebug.Log("Language : {0}", Language);

		// Set unconditionally, replacing the China initializer value, so before InitConfig runs
		// ClientType reads China.
		m_clientType = EClientType.Overseas;
	}
}
