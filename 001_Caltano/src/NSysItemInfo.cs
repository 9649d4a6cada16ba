/*
 * Describes one item as read from a CSV row: its type, prices, stat bonuses, chip and rune values,
 * and which items it composes into, drops from and can be equipped by. LoadData fills the plain
 * properties first and then parses three text columns into lists. Display text comes from language
 * keys: Name and Introduce are keyed from the item ID, the stat labels from fixed key bases.
 * Description is built on first read and then cached. For equipment, EquipInfo copies the stats
 * into a message built through its builder.
 */
using System;
using System.Linq;
using System.Collections.Generic;

public class NSysItemInfo : NDataElement
{
	
	
	#region 属性
    /// <summary>
    /// 属性提升
    /// </summary>
    /// <param name="propertyNameList"></param>
    /// <param name="propertyValueList"></param>
    public void PropertyAdd(List<string> propertyNameList, List<float> propertyValueList)
    {
        // Both lists are outputs. They are cleared and then filled in pairs, so index i of the
        // names matches index i of the values.
        propertyNameList.Clear();
        propertyValueList.Clear();

        // The 17 stats go in a fixed order that the label keys depend on: index 0 is STR, index 3
        // is Blood, index 14 is Speed and index 16 is RecoverAnger. Reordering this list shifts
        // every label.
        var valueList = new List<float>();

        valueList.Add(STR);
        valueList.Add(DEX);
        valueList.Add(INTEL);
        valueList.Add(Blood);
        valueList.Add(PhysicalAttack);
        valueList.Add(MagicAttack);
        valueList.Add(PhysicalDefence);
        valueList.Add(MagicDefence);
        valueList.Add(PhysicalCritical);
        valueList.Add(MagicCritical);
        valueList.Add(PhysicalPenetrate);
        valueList.Add(MagicPenetrate);
        valueList.Add(PhysicalStealLife);
        valueList.Add(MagicStealLife);
        valueList.Add(Speed);
        valueList.Add(RecoverBlood);
        valueList.Add(RecoverAnger);

        // The label key is 103 plus the stat index. For example, STR 5 and Speed 3 with every
        // other stat 0 give keys 103 and 117, with values 5 and 3.
        int start = 103;
        for (int i = 0; i < valueList.Count; i++)
        {
            // The stats are ints, so the comparison with Single.Epsilon keeps only values of 1 or
            // more. Zero and negative stats are left out.
            if (valueList[i] > Single.Epsilon)
            {
                propertyNameList.Add(NManagerLanguage.TextByKeyAndValue(i+start));
                propertyValueList.Add(valueList[i]);
            }
        }
    }

    /// <summary>
    /// Builds the text behind Description. Equipment lists its positive stats one per line, and any
    /// other type returns Introduce.
    /// </summary>
    string Desc()
    {
        //装备的数据类型的物品，要描述属性，其他类型的物品要描述物品信息。
        if (ItemType == EItemType.EST_Equipment)
        {
            var valueList = new List<float>();

            valueList.Add(STR);
            valueList.Add(DEX);
            valueList.Add(INTEL);
            valueList.Add(Blood);
            valueList.Add(PhysicalAttack);
            valueList.Add(MagicAttack);
            valueList.Add(PhysicalDefence);
            valueList.Add(MagicDefence);
            valueList.Add(PhysicalCritical);
            valueList.Add(MagicCritical);
            valueList.Add(PhysicalPenetrate);
            valueList.Add(MagicPenetrate);
            valueList.Add(PhysicalStealLife);
            valueList.Add(MagicStealLife);
            valueList.Add(Speed);
            valueList.Add(RecoverBlood);
            valueList.Add(RecoverAnger);

            List<string> valueDescList = new List<string>();

            // Uses the same stat order as PropertyAdd, with key base 153. Each line is the label,
            // two spaces, then the value with one decimal; for example, Blood 120 gives the key
            // 156 label followed by 120.0.
            int start = 153;
            for (int i = 0; i < valueList.Count; i++)
            {
                if (valueList[i] > Single.Epsilon)
                {
                    string desc = NManagerLanguage.TextByKeyAndValue(i + start);
                    desc = string.Format("{0}  {1:0.0}", desc, valueList[i]);
                    valueDescList.Add(desc);
                }
            }

            // Joins the lines with a newline between them and none after the last one. Equipment
            // with no positive stat gives an empty string.
            string equipDesc = string.Empty;
            for (int i = 0; i < valueDescList.Count; i++)
            {
                if (i != valueDescList.Count - 1)
                {
                    equipDesc = string.Format("{0}{1}\n", equipDesc, valueDescList[i]);
                }
                else
                {
                    equipDesc = string.Format("{0}{1}", equipDesc, valueDescList[i]);
                }
            }
            return equipDesc;
        }

        return Introduce;
    }

    /// <summary>
    /// 道具名字
    /// </summary>
    public string Name
    {
        get
        {
            int id = NUtils.NumberOffset(ID, (int)eSysItemInfoTextOffset.Name) + ID;
            return NManagerLanguage.TextByKeyAndValue(id);
        }
    }

    string m_description;
    /// <summary>
    /// 道具描述
    /// </summary>
    public string Description
    {
        get {
            // Built on first read and then kept. Changes to the type or stats after that point do
            // not reach it.
            if (m_description == null)
            {
                m_description = Desc();
            }
            return m_description;
        }
    }

    /// <summary>
    /// 道具介绍
    /// </summary>
    public string Introduce
    {
        get
        {
            int id = NUtils.NumberOffset(ID, (int)eSysItemInfoTextOffset.Introduce) + ID;
            // Chips pass ChipReq along with the key to the text lookup. Every other type looks up
            // the key alone.
            if (ItemType == EItemType.EST_Chip)
            {
                return NManagerLanguage.TextByKeyAndValue(id, ChipReq);
            }
            return NManagerLanguage.TextByKeyAndValue(id);
        }
    }

    #endregion

    #region 配表的变量

	/// <summary>
	/// 资源名
	/// </summary>
	public string ResourceName
	{
		get; set;
	}

	/// <summary>
	/// 类型
	/// </summary>
	public int Type
	{
		// Holds the raw TYPE column. ItemType casts it, and Desc, Introduce, EquipInfo and the
		// list class all branch on that cast.
		get; set;
	}

	/// <summary>
	/// 卖出金币
	/// </summary>
	public int SoldGold
	{
		get; set;
	}

    /// <summary>
    /// 品质
    /// </summary>
    public int Quality
    {
        get; set;
    }

    /// <summary>
    /// 力量
    /// </summary>
    public int STR
    {
        get; set;
    }

    /// <summary>
    /// 绝招
    /// </summary>
    public int DEX
    {
        get; set;
    }

    /// <summary>
    /// 智力
    /// </summary>
    public int INTEL
    {
        get; set;
    }

    /// <summary>
    /// 气血
    /// </summary>
    public int Blood
    {
        get; set;
    }

    /// <summary>
    /// 卡牌物理攻击
    /// </summary>
    public int PhysicalAttack
    {
        get; set;
    }

    /// <summary>
    /// 卡牌魔法攻击
    /// </summary>
    public int MagicAttack
    {
        get; set;
    }

    /// <summary>
    /// 卡牌物理防御
    /// </summary>
    public int PhysicalDefence
    {
        get; set;
    }

    /// <summary>
    /// 卡牌魔法防御
    /// </summary>
    public int MagicDefence
    {
        get; set;
    }

    /// <summary>
    /// 物理暴击
    /// </summary>
    public int PhysicalCritical
    {
        get; set;
    }

    /// <summary>
    /// 魔法暴击
    /// </summary>
    public int MagicCritical
    {
        get; set;
    }

    /// <summary>
    /// 卡牌物理穿透
    /// </summary>
    public int PhysicalPenetrate
    {
        get; set;
    }

    /// <summary>
    /// 卡牌魔法穿透
    /// </summary>
    public int MagicPenetrate
    {
        get; set;
    }

    /// <summary>
    /// 卡牌物理吸血
    /// </summary>
    public int PhysicalStealLife
    {
        get; set;
    }

    /// <summary>
    /// 卡牌魔法吸血
    /// </summary>
    public int MagicStealLife
    {
        get; set;
    }

    /// <summary>
    /// 速度
    /// </summary>
    public int Speed
    {
        get; set;
    }

    /// <summary>
    /// 气血回复
    /// </summary>
    public int RecoverBlood
    {
        get; set;
    }

    /// <summary>
    /// 怒气回复
    /// </summary>
    public int RecoverAnger
    {
        get; set;
    }

    /// <summary>
    /// 合成用途
    /// </summary>
    string ComposeTo
    {
        // Holds the raw COMPOSE_TO text. LoadData parses it into ComposeIdList.
        get; set;
    }
    /// <summary>
    /// 装备用途
    /// </summary>
    string EquipTo
    {
        // Holds the raw EQUIP_TO text. LoadData parses it into EquipIdList.
        get; set;
    }
    /// <summary>
    /// 掉落用途
    /// </summary>
    string DropLevel
    {
        // Holds the raw DROP_LEVEL text. LoadData parses it into DropIdList.
        get; set;
    }

    /// <summary>
    /// 碎片分类
    /// </summary>
    public int ChipType
    {
        get; set;
    }

    /// <summary>
    /// 碎片达到可兑换的数量
    /// </summary>
    public int ChipReq
    {
        get; set;
    }

    /// <summary>
    /// Holds the raw int from the COMSUME_TYPE column. ConsumeType casts it on each read, and the
    /// list class sorts stone-exp and ring-exp items by that value.
    /// </summary>
    int m_consumeType;
    /// <summary>
    /// 使用消耗类型
    /// </summary>
    public EConsumeType ConsumeType
    {
        get
        {
            return (EConsumeType)m_consumeType;
        }
    }

    /// <summary>
    /// 使用物品获得的奖励类型
    /// </summary>
    public int ConsumeValue
    {
        get; set;
    }
    
    /// <summary>
    /// 卡牌使用限制品阶
    /// </summary>
    public int RankLimit
    { 
        get; set;
    }
    
    /// <summary>
    /// 符文星级
    /// </summary>
    public int RuneStar
    { 
        get; set;
    }

    /// <summary>
    /// 符文类型
    /// </summary>
    public int SubType
    {
        get; set;
    }
    /// <summary>
    /// 符文使用一次增加经验
    /// </summary>
    public int RuneExpAdd
    {
        get; set;
    }

    /// <summary>
    ///  icon对应的预设名，该字段表示使用了自己画的背景，和物品
    /// </summary>
    public string PrefabName
    {
        get; set;
    }

    /// <summary>
    ///  物品价格
    /// </summary>
    public int RMBValue
    {
        get; set;
    }

    /// <summary>
    ///  物品公会增加的个数
    /// </summary>
    public int GuildBuffAdd
    {
        get; private set;
    }

    /// <summary>
    /// Gets a value indicating whether this instance is can buy.
    /// </summary>
    /// <value><c>true</c> if this instance is can buy; otherwise, <c>false</c>.</value>
    public bool CanBuy
    {
        // False only when RMBValue is exactly 999999. Any other price, 0 included, counts as
        // buyable.
        get { return RMBValue != 999999; }
    }

    #endregion

    #region 数据
    /// <summary>
    /// 装备的可以装备对象的集合
    /// </summary>
    /// <value>The name of the equip list.</value>
    public List<NItemEquipData> EquipIdList
    {
        get
        {
            return m_equipIdList;
        }
    }

    /// <summary>
    /// 合成至
    /// </summary>
    public List<int> ComposeIdList
    {
        get { return m_composeIdList; }
    }

    /// <summary>
    /// 掉落等级
    /// </summary>
    public List<int> DropIdList
    {
        get { return m_dropIdList; }
    }

    /// <summary>
    /// The lists start empty, so the getters never return null. LoadData refills the drop and
    /// compose lists in place but swaps in a new equip list.
    /// </summary>
    List<NItemEquipData> m_equipIdList = new List<NItemEquipData>();
    List<int> m_composeIdList = new List<int>();
    List<int> m_dropIdList = new List<int>();

    #endregion
    /// <summary>
    /// Holds one entry parsed from an EQUIP_TO pair: an actorId and a quality.
    /// </summary>
    public class NItemEquipData
    {
        public NItemEquipData(int _actorId, int _quality)
        {
            this.actorId = _actorId;
            this.quality = _quality;
        }

        public NItemEquipData()
        {
            actorId = quality = 0;
        }

        public int actorId;
        public int quality;
    }

    public EItemType ItemType
    {
        get
        {
            return (EItemType)Type;
        }
    }

    /// <summary>
    /// Returns the first compose target, or 0 when the item composes into nothing. The list class
    /// uses that 0 to skip ghost stones and chips that have no target.
    /// </summary>
    public int ComposeToOne()
    {
        if (ComposeIdList.Count == 0)
        {
            return 0;
        }
        return ComposeIdList[0];
    }

    public bool HasComposeFormula()
    {
        // Looks up the compose recipe by this item's own ID. A null recipe, or one with no
        // sub-items, counts as no formula.
        NSysItemConfig sic = NGlobal.SysItemConfigList[this.ID];
        return sic != null && sic.SubItem.Count > 0;
    }

    public com.norbelio.common.proto.client.EquipmentInfo EquipInfo {
        get {
            // Only equipment gets a message; any other type returns null. A new message is built
            // on every read.
            if( this.ItemType != EItemType.EST_Equipment) {
                return null;
            }
            com.norbelio.common.proto.client.EquipmentInfo.Builder builder = com.norbelio.common.proto.client.EquipmentInfo.CreateBuilder();
            builder.Id = this.ID;
            builder.Name = this.Name;
            // Reading Description here builds its cache if it has not been built yet.
            builder.Description = this.Description;
            builder.Type = this.Type;
            builder.SoldGold = this.SoldGold; //卖出金币
            
            builder.Quality = this.Quality; //品质
            
            builder.Str = this.STR; //力量
            builder.Dex = this.DEX; //绝招
            builder.Intel = this.INTEL; //智力
            builder.Blood = this.Blood; //气血
            
            builder.PhysicalAttack = this.PhysicalAttack; //卡牌物理攻击
            builder.MagicAttack = this.MagicAttack; //卡牌魔法攻击
            builder.PhysicalDefence = this.PhysicalDefence; //卡牌物理防御
            builder.MagicDefence = this.MagicDefence; //卡牌魔法防御
            builder.PhysicalCritical = this.PhysicalCritical; //物理暴击
            builder.MagicCritical = this.MagicCritical; //魔法暴击
            builder.PhysicalPenetrate = this.PhysicalPenetrate; //卡牌物理穿透
            builder.MagicPenetrate = this.MagicPenetrate; //卡牌魔法穿透
            builder.PhysicalStealLife = this.PhysicalStealLife; //卡牌物理吸血
            builder.MagicStealLife = this.MagicStealLife; //卡牌魔法吸血
            
            builder.Speed = this.Speed;//速度
            builder.RecoverBlood = this.RecoverBlood; //气血回复
            builder.RecoverAnger = this.RecoverAnger; //怒气回复
            builder.RankLimit = this.RankLimit;
            return builder.Build();
        }
    }
    
    /// <summary>
    /// Reads the row column by column, then turns the drop, compose and equip text into lists. The
    /// lists are parsed last because they read the string properties set above.
    /// </summary>
    public override void LoadData(NCSVElement pSysItemElement)
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pSysItemElement, m_iID);
        m_sElementName = m_iID.ToString();

        ResourceName = NCSVHelper.ReadOneTag("RESOURCE_NAME", pSysItemElement, string.Empty);

        Type = NCSVHelper.ReadOneTag("TYPE", pSysItemElement, 0);

        SoldGold = NCSVHelper.ReadOneTag("SOLD_GOLD", pSysItemElement, 0);

        Quality = NCSVHelper.ReadOneTag("QUALITY", pSysItemElement, 0);
        
        STR = NCSVHelper.ReadOneTag("STR", pSysItemElement, 0);

        DEX = NCSVHelper.ReadOneTag("DEX", pSysItemElement, 0);

        INTEL = NCSVHelper.ReadOneTag("INTEL", pSysItemElement, 0);

        Blood = NCSVHelper.ReadOneTag("BLOOD", pSysItemElement, 0);

        PhysicalAttack = NCSVHelper.ReadOneTag("PHYSICAL_ATTACK", pSysItemElement, 0);

        MagicAttack = NCSVHelper.ReadOneTag("MAGIC_ATTACK", pSysItemElement, 0);

        PhysicalDefence = NCSVHelper.ReadOneTag("PHYSICAL_DEFENCE", pSysItemElement, 0);

        MagicDefence = NCSVHelper.ReadOneTag("MAGIC_DEFENCE", pSysItemElement, 0);

        PhysicalCritical = NCSVHelper.ReadOneTag("PHYSICAL_CRITICAL", pSysItemElement, 0);

        MagicCritical = NCSVHelper.ReadOneTag("MAGIC_CRITICAL", pSysItemElement, 0);

        PhysicalPenetrate = NCSVHelper.ReadOneTag("PHYSICAL_PENETRATE", pSysItemElement, 0);

        MagicPenetrate = NCSVHelper.ReadOneTag("MAGIC_PENETRATE", pSysItemElement, 0);

        PhysicalStealLife = NCSVHelper.ReadOneTag("PHYSICAL_STEAL_LIFE", pSysItemElement, 0);

        MagicStealLife = NCSVHelper.ReadOneTag("MAGIC_STEAL_LIFE", pSysItemElement, 0);

        Speed = NCSVHelper.ReadOneTag("SPEED", pSysItemElement, 0);

        RecoverBlood = NCSVHelper.ReadOneTag("RECOVER_BLOOD", pSysItemElement, 0);

        RecoverAnger = NCSVHelper.ReadOneTag("RECOVER_ANGER", pSysItemElement, 0);

        ComposeTo = NCSVHelper.ReadOneTag("COMPOSE_TO", pSysItemElement, string.Empty);

        EquipTo = NCSVHelper.ReadOneTag("EQUIP_TO", pSysItemElement, string.Empty);

        DropLevel = NCSVHelper.ReadOneTag("DROP_LEVEL", pSysItemElement, string.Empty);

        ChipType = NCSVHelper.ReadOneTag("CHIP_TYPE", pSysItemElement, 0);
        
        ChipReq = NCSVHelper.ReadOneTag("CHIP_REQ", pSysItemElement, 0);

        // The tags COMSUME_TYPE and COMSUME_VALUE are looked up by exact name, so they must match
        // the table headers as spelled.
        m_consumeType = NCSVHelper.ReadOneTag("COMSUME_TYPE", pSysItemElement, 0);

        ConsumeValue = NCSVHelper.ReadOneTag("COMSUME_VALUE", pSysItemElement, 0);

        RankLimit = NCSVHelper.ReadOneTag("RANK_LIMIT", pSysItemElement, 0);
        
        RuneStar = NCSVHelper.ReadOneTag("STAR", pSysItemElement, 0);

        SubType = NCSVHelper.ReadOneTag("SUB_TYPE", pSysItemElement, 0);
        
        RuneExpAdd = NCSVHelper.ReadOneTag("RUNE_EXP_ADD", pSysItemElement, 0);

        // These three lines pass the property's current value as the third argument, where the
        // other lines pass 0 or an empty string.
        PrefabName = NCSVHelper.ReadOneTag("PREFAB_NAME", pSysItemElement, PrefabName);

        RMBValue = NCSVHelper.ReadOneTag("RMB_VALUE", pSysItemElement, RMBValue);

        GuildBuffAdd = NCSVHelper.ReadOneTag("GUILD_BUFF_ADD", pSysItemElement, GuildBuffAdd);

        // The drop column holds IDs separated by ';'. Parts that fail to parse or parse to 0 are
        // skipped, so 1001;;x;1002 gives [1001, 1002]. An empty column leaves the list as it was.
        if(!DropLevel.Equals(string.Empty) && DropLevel != null)
        {
            this.m_dropIdList.Clear();
            string[] ids = DropLevel.Split(new char[] { ';' });
            for(int i = 0; i < ids.Length; i++)
            {
                int id = 0;
                int.TryParse(ids[i], out id);
                if(id != 0)
                {
                    m_dropIdList.Add(id);
                }
            }
        }

        // Parses the compose column the same way as the drop column. Its first entry is what
        // ComposeToOne returns.
        if(!ComposeTo.Equals(string.Empty) && ComposeTo != null)
        {
            m_composeIdList.Clear();
            string[] ids = ComposeTo.Split(new char[] { ';' });
            for(int i = 0; i < ids.Length; i++)
            {
                int id = 0;
                int.TryParse(ids[i], out id);
                if(id != 0)
                {
                    m_composeIdList.Add(id);
                }
            }
        }

        // EQUIP_TO holds actorId,quality pairs separated by ';'. Empty parts, such as the one
        // after a trailing ';', are dropped, so 3001,2;3002,4; gives two entries.
        if(!EquipTo.Equals(string.Empty) && EquipTo != null)
        {
            // Convert.ToInt32 throws on a part that is not a number. A part with no comma throws
            // when its second field is read.
            m_equipIdList =
                EquipTo.Split(new char[] { ';' })
                .Where(s => s.Length > 0)
                .Select(s => new { tmp = s.Split(new char[]{','})})
                .Select(a => new NItemEquipData(Convert.ToInt32(a.tmp[0]), Convert.ToInt32(a.tmp[1])))
                .ToList();
        }
    }

    /// <summary>
    /// Returns the same fixed text for every item, whatever its ID.
    /// </summary>
    public override string ToString()
    {
        return "NSysItemInfo";
    }
}
