/*
 * Holds guild battle settings as rows of a string key and a float value, with a list that looks a
 * value up by key.
 */
using System;

public class NSysGuildBattleConfig : NDataElement {

    private float m_value;
    private string m_key;

    public float value
    {
        get { return this.m_value; }
    }

    public string KEY
    {
        get { return this.m_key; }
    }

    [NoToLua]
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, this.m_iID);
        // Read as a float, so integer settings also come back as floats.
        m_value = NCSVHelper.ReadOneTag("CONFIG_VALUE", pElement, this.m_value);
        m_key = NCSVHelper.ReadOneTag("CONFIG_KEY", pElement, this.m_key);
    }
}

public class NSysGuildBattleConfigList : NData<NSysGuildBattleConfig> 
{
	/// <summary>
	/// 根据键值获得值
	/// </summary>
    public float GetValueBykey(string key)
	{
        // Linear scan using case-sensitive string Equals; the first row with the key wins.
        for (int i = 0; i < ElementList.Count; i++)
        {

            NSysGuildBattleConfig cinfo = ElementList[i];
            if (cinfo.KEY.Equals(key))
            {
                return cinfo.value;
            }

        }
        // 0 is returned for an unknown key, the same result as a stored value of 0.
        return 0;
	}

    [NoToLua]
    public override string GetFileName()
    {
        return string.Empty;
    }

    [NoToLua]
    public override string GetElementTagName()
    {
        return "ROW";
    }

	[NoToLua]
	public override void Load(string sStr)
	{
		m_bID = true;
		base.Load(sStr);
	}
}
