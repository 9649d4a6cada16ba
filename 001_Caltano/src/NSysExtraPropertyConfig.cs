/*
 * Holds per-level stat rows keyed by an extra property id and a rank, and a list that finds the
 * row for an id/rank pair. Each row reads its costs and ten stats from the CSV element. It also
 * copies the stats into PropertyMap under their column names, so callers can read a stat by name
 * through GetPropertyValueByKey. Lookups scan the rows in order and use the first match.
 */
using System;
using System.Collections.Generic;

public class NSysExtraPropertyConfig : NDataElement {
    
	/// <summary>
	/// Keys are the CSV tag names, such as "STR" or "PHYSICAL_ATTACK"; these are the strings
	/// GetPropertyValueByKey expects.
	/// </summary>
	private Dictionary<string, float> m_propertyMap = new Dictionary<string, float>();

    public int ExtraProId { get; private set; }

    public int ConsumeGolds { get; private set; }

    public int ConsumeStone { get; private set; }

    public int Rank { get; private set; }

	public float Str { get; private set; }

	public float Dex { get; private set; }

	public float Intel { get; private set; }

	public float Blood { get; private set; }

    public float Physical_attack { get; private set; }

    public float Magic_attack { get; private set; }

	public float Physical_defence { get; private set; }

	public float Magic_defence { get; private set; }

	public float Physical_critical { get; private set; }

	public float Magic_critical { get; private set; }

	/// <summary>
	/// The setter replaces the whole map, so values set this way need not match the typed stat
	/// properties.
	/// </summary>
	public Dictionary<string, float> PropertyMap{
		get{ return m_propertyMap;}
		set{
			m_propertyMap = value;		}
	}

	public override void LoadData(NCSVElement pElement)
	{
		// Base fields are loaded first; then each typed value is written both to its property and
		// to the map.
		base.LoadData(pElement);
        ExtraProId = NCSVHelper.ReadOneTag("EXTRA_PROPERTY_ID", pElement, this.ExtraProId);
        ConsumeGolds = NCSVHelper.ReadOneTag("CONSUME_GOLD", pElement,this.ConsumeGolds);
        ConsumeStone = NCSVHelper.ReadOneTag("CONSUME_STONE", pElement,this.ConsumeStone);
        Rank = NCSVHelper.ReadOneTag("RANK", pElement, this.Rank);
		Str = NCSVHelper.ReadOneTag("STR", pElement, this.Str);
		string strS = "STR";
		// STR is written with an update-or-add, while the other nine stats use Add, which throws
		// on a key that is already present.
		if (m_propertyMap.ContainsKey(strS)) {
			m_propertyMap[strS] = Str;
		}
		else{
			m_propertyMap.Add(strS,Str);
		}
        Dex = NCSVHelper.ReadOneTag("DEX", pElement, this.Dex);
        m_propertyMap.Add("DEX", Dex);
        Intel = NCSVHelper.ReadOneTag("INTEL", pElement, this.Intel);
        m_propertyMap.Add("INTEL", Intel);
        Blood = NCSVHelper.ReadOneTag("BLOOD", pElement, this.Blood);
        m_propertyMap.Add("BLOOD", Blood);
        Physical_attack = NCSVHelper.ReadOneTag("PHYSICAL_ATTACK", pElement, this.Physical_attack);
        m_propertyMap.Add("PHYSICAL_ATTACK", Physical_attack);
        Magic_attack = NCSVHelper.ReadOneTag("MAGIC_ATTACK", pElement, this.Magic_attack);
        m_propertyMap.Add("MAGIC_ATTACK", Magic_attack);
        Physical_defence = NCSVHelper.ReadOneTag("PHYSICAL_DEFENCE", pElement,this.Physical_defence);
        m_propertyMap.Add("PHYSICAL_DEFENCE", Physical_defence);
        Magic_defence = NCSVHelper.ReadOneTag("MAGIC_DEFENCE", pElement, this.Magic_defence);
        m_propertyMap.Add("MAGIC_DEFENCE", Magic_defence);
        Physical_critical = NCSVHelper.ReadOneTag("PHYSICAL_CRITICAL", pElement, this.Physical_critical);
        m_propertyMap.Add("PHYSICAL_CRITICAL", Physical_critical);
        Magic_critical = NCSVHelper.ReadOneTag("MAGIC_CRITICAL", pElement, this.Magic_critical);
        m_propertyMap.Add("MAGIC_CRITICAL", Magic_critical);
	}
}

/// <summary>
/// 阵灵提升属性列表
/// </summary>
public class NSysExtraPropertyConfigList : NData<NSysExtraPropertyConfig> {
	public override void Load(string sCSVString){
		
		m_bID = true;
		base.Load(sCSVString);
	}

  public NSysExtraPropertyConfig SysExtraPropertyConfigInfoByIdAndRank(int id,int rank)
    {
        // Linear scan that returns the first row whose id and rank both match, or null when none
        // does.
        for (int i = 0; i < ElementList.Count; i++) {
            
            NSysExtraPropertyConfig pinfo = ElementList[i];
            if (pinfo.ExtraProId.Equals(id)) {
                if (pinfo.Rank.Equals(rank))
                    return pinfo;
            }
        }
        return null;
    }

    /// <summary>
    /// The stat is truncated to int, so 2.9 becomes 2. A missing id/rank pair returns 0.
    /// </summary>
    public int GetPropertyValueByKey(int id, int rank, string key)
    {
        //得到当前阵灵的属性列表
        NSysExtraPropertyConfig pinfo = SysExtraPropertyConfigInfoByIdAndRank(id,rank);
        // A key not in the map also gives 0. So 0 can mean a missing row, a missing key, or a
        // stored value that truncates to 0.
        if (pinfo != null && pinfo.PropertyMap.ContainsKey(key))
            return (int)pinfo.PropertyMap[key];
        return 0;
    }

    public int GetConsumeGoldsByIdAnkRank(int id, int rank)
    {
        return SysExtraPropertyConfigInfoByIdAndRank(id, rank).ConsumeGolds;
    }

    public int GetConsumeStoneByIdAnkRank(int id, int rank)
    {
        return SysExtraPropertyConfigInfoByIdAndRank(id, rank).ConsumeStone;
    }
}
