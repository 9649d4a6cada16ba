/*
 * Holds session-wide game data: a build version string loaded from the "info" text resource, the
 * resource version derived from it, server and zone connection values, and a set of first-time
 * push flags. The flags are kept in a bool array indexed by EFirstPushState. InitPushTag loads
 * them from a decimal bit-mask string and TagValue writes them back out.
 */
using System;
 

public class NDataGamePackage : NDataPackage
{
    private static String m_version = String.Empty;
    /// <summary>
    /// Once the loaded text is non-empty it is cached, and later reads no longer touch Resources.
    /// </summary>
    public static string Version
    {
        get
        {
            if (String.IsNullOrEmpty(m_version))
            {
                m_version = UnityEngine.Resources.Load("info", typeof(UnityEngine.TextAsset)).ToString();
            }
            return m_version;
        }
    }

    private static int m_resourceVersion = 0;
    /// <summary>
    /// Takes the last dot-separated segment of Version as an integer; for example, "1.4.27" gives
    /// 27. A parsed 0 isn't cached, so it is parsed again on each read.
    /// </summary>
    public static int ResourceVersion
    {
        get
        {
            if (m_resourceVersion == 0)
            {
                string[] vstrs = Version.Split('.');
                m_resourceVersion = Convert.ToInt32(vstrs[vstrs.Length - 1]);
            }
            return m_resourceVersion;
        }
    }
    private static string m_serverListData;
    public static string ServerListData
    {
        get
        {
            return m_serverListData;
        }
        set
        {
            m_serverListData = value;
        }
    }

    private String m_gameAddress = String.Empty;
    public String GameAddress
    {
        get
        {
            return m_gameAddress;
        }
        set
        {
            m_gameAddress = value;
        }
    }

    private int m_gamePort;
    public int GamePort
    {
        get
        {
            return m_gamePort;
        }
        set
        {
            m_gamePort = value;
        }
    }

    /// <summary>
    /// The backing field is static, so ZoneID reads and writes one value shared by every instance.
    /// </summary>
    private static int m_zoneId = 0;
    public int ZoneID
    {
        get
        {
            return m_zoneId;
        }
        set
        {
            m_zoneId = value;
        }
    }

    private String m_zoneName = String.Empty;
    public String ZoneName
    {
        get
        {
            return m_zoneName;
        }
        set
        {
            m_zoneName = value;
        }
    }

    /// <summary>
    /// True once the player's level reaches the "playerMaxLevel" config value.
    /// </summary>
    public bool PlayerInfoFullLevel
    {
        get 
        {
            int maxLevel = NGlobal.SysConfig.GetIntConfigValue("playerMaxLevel");
            if (NGlobal.MGame.playerInfo.Level >= maxLevel)
            {
                return true;
            }
            return false; 
        }
    }

    private bool[] m_pushTag = new bool[(int)EFirstPushState.Count];

    /// <summary>
    /// Only these three flags are checked; the rest have no effect on the result.
    /// </summary>
    public bool IsPushAllTag()
    {
        bool result = false;
        if (m_pushTag[(int)EFirstPushState.FirstSkillPoint]
          && m_pushTag[(int)EFirstPushState.FirstGetHeart]
          && m_pushTag[(int)EFirstPushState.FirstPlayPvp])
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// When the platform reports its push status as on, every flag reads true whatever value is
    /// stored.
    /// </summary>
    public bool GetPushTag(EFirstPushState pushState)
    {
		bool ret = m_pushTag[(int)pushState];
		if(NManagerPlatform.Instance.GetPushStatus()){
			ret = true;
		}
		return ret;
    }

    public void SetPushTag(EFirstPushState pushState, bool value)
    {
        m_pushTag[(int)pushState] = value;
    }

    /// <summary>
    /// Bit i of the decimal tag sets flag i; for example, "5" sets flags 0 and 2 and clears the
    /// rest. A tag that doesn't parse clears every flag.
    /// </summary>
    public void InitPushTag(String tag)
    {
        int tagValue = 0;
        if (!Int32.TryParse(tag, out tagValue))
        {
            tagValue = 0;
        }
        for (int i = 0; i < (int)EFirstPushState.Count; ++i)
        {
            SetPushTag((EFirstPushState)i, !((tagValue & (1 << i)) == 0));
        }
    }

    /// <summary>
    /// Works the opposite way to InitPushTag: each true flag sets its bit, and since each bit is
    /// toggled at most once the XOR acts as an OR. Reads go through GetPushTag, so while the
    /// platform push status is on every bit comes out set.
    /// </summary>
    public String TagValue
    {
        get
        {
            int tagValue = 0;
            for (int i = 0; i < (int)EFirstPushState.Count; ++i)
            {
                if (GetPushTag((EFirstPushState)i))
                {
                    tagValue ^= (1 << i);
                }
            }
            return tagValue.ToString();
        }
    }

    public int RoleCreateTimstamp
    {
        get;
        set;
    }

    private String m_cId = String.Empty;
    public String CID
    {
        get
        {
            return m_cId;
        }
        set
        {
            m_cId = value;
        }
    }
	
	private String m_ip = String.Empty;
	public String MyIp
	{
		get
		{
			return m_ip;
		}
		set
		{
			m_ip = value;
		}
	}
}
