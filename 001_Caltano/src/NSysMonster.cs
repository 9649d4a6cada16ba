
/// <summary>
/// Holds one monster's stat template read from a CSV row: for each of eleven stats (HP, physical
/// and magic attack, defence, crit, penetration and leech) it keeps a default value and a growth
/// value, plus a gold drop figure and four dialog strings. LoadData fills the fields from named
/// columns of an NCSVElement, and read-only properties expose them. Clone copies only the
/// twenty-two stat floats from another instance into this one. NSysMonsterList sets its ID flag and
/// then hands the text to the generic NData loader, which works on ROW elements.
/// </summary>
public class NSysMonster : NDataElement
{
    // 血量
    protected float m_fHPDefault;
    /// <summary>
    /// Each growth value sits beside its default; no code in this class combines the two with a
    /// level.
    /// </summary>
    protected float m_fHPGrowth;

    // 物理攻击
    protected float m_fPAttackDefault;
    protected float m_fPAttackGrowth;

    // 法术攻击
    protected float m_fMAttackDefault;
    protected float m_fMAttackGrowth;

    // 物理防御
    protected float m_fPDefenceDefault;
    protected float m_fPDefenceGrowth;
    // 法术防御
    protected float m_fMDefenceDefault;
    protected float m_fMDefenceGrowth;

    // 物理暴击
    protected float m_fPCritDefault;
    protected float m_fPCritGrowth;
    // 法术暴击
    protected float m_fMCritDefault;
    protected float m_fMCritGrowth;

    // 物理穿透
    protected float m_fPPenetrationDefault;
    protected float m_fPPenetrationGrowth;
    // 法术穿透
    protected float m_fMPenetrationDefault;
    protected float m_fMPenetrationGrowth;

    // 物理吸血
    protected float m_fPLeechDefault;
    protected float m_fPLeechGrowth;
    // 法术吸血
    protected float m_fMLeechDefault;
    protected float m_fMLeechGrowth;

    // 掉落
    protected int m_iGoldProb;

    // 怪物的等待对白
    protected string m_waitingDialog;
    // 怪物的死亡对白
    protected string m_deadDialog;

    // BOSS技能对白
    protected string m_bossSkillDialog;
    // 怪物技能对白
    protected string m_monsterSkillDialog;

    /// <summary>
    /// The localisation key is built from NUtils.NumberOffset(ID, 1) combined with ID itself and
    /// looked up with an empty argument array, so the name shown comes from the language table, not
    /// from the NAME column stored in m_sElementName.
    /// </summary>
    public string Name { get { return NManagerLanguage.TextByKeyAndValue(NUtils.NumberOffset(ID, 1) + ID, new object[0]); } }

    /// <summary>
    /// Copies the default and growth of all eleven stats from the given instance into this one. ID,
    /// element name, GoldProb and the dialog strings are not touched, so they keep this instance's
    /// own values. The argument must not be null, because its fields are read directly.
    /// </summary>
    public void Clone(NSysMonster clone)
    {
        m_fHPDefault = clone.m_fHPDefault;
        m_fHPGrowth = clone.m_fHPGrowth;

        m_fPAttackDefault = clone.m_fPAttackDefault;
        m_fPAttackGrowth = clone.m_fPAttackGrowth;

        m_fMAttackDefault = clone.m_fMAttackDefault;
        m_fMAttackGrowth = clone.m_fMAttackGrowth;

        m_fPDefenceDefault = clone.m_fPDefenceDefault;
        m_fPDefenceGrowth = clone.m_fPDefenceGrowth;
        m_fMDefenceDefault = clone.m_fMDefenceDefault;
        m_fMDefenceGrowth = clone.m_fMDefenceGrowth;

        m_fPCritDefault = clone.m_fPCritDefault;
        m_fPCritGrowth = clone.m_fPCritGrowth;
        m_fMCritDefault = clone.m_fMCritDefault;
        m_fMCritGrowth = clone.m_fMCritGrowth;

        m_fPPenetrationDefault = clone.m_fPPenetrationDefault;
        m_fPPenetrationGrowth = clone.m_fPPenetrationGrowth;
        m_fMPenetrationDefault = clone.m_fMPenetrationDefault;
        m_fMPenetrationGrowth = clone.m_fMPenetrationGrowth;

        m_fPLeechDefault = clone.m_fPLeechDefault;
        m_fPLeechGrowth = clone.m_fPLeechGrowth;
        m_fMLeechDefault = clone.m_fMLeechDefault;
        m_fMLeechGrowth = clone.m_fMLeechGrowth;
    }

    public float HPDefault { get { return m_fHPDefault; } }
    public float HPGrowth { get { return m_fHPGrowth; } }

    public float PAttackDefault { get { return m_fPAttackDefault; } }
    public float PAttackGrowth { get { return m_fPAttackGrowth; } }

    public float MAttackDefault { get { return m_fMAttackDefault; } }
    public float MAttackGrowth { get { return m_fMAttackGrowth; } }

    public float PDefenceDefault { get { return m_fPDefenceDefault; } }
    public float PDefenceGrowth { get { return m_fPDefenceGrowth; } }

    public float MDefenceDefault { get { return m_fMDefenceDefault; } }
    public float MDefenceGrowth { get { return m_fMDefenceGrowth; } }

    public float PCritDefault { get { return m_fPCritDefault; } }
    public float PCritGrowth { get { return m_fPCritGrowth; } }

    public float MCritDefault { get { return m_fMCritDefault; } }
    public float MCritGrowth { get { return m_fMCritGrowth; } }

    public float PPenetrationDefault { get { return m_fPPenetrationDefault; } }
    public float PPenetrationGrowth { get { return m_fPPenetrationGrowth; } }

    public float MPenetrationDefault { get { return m_fMPenetrationDefault; } }
    public float MPenetrationGrowth { get { return m_fMPenetrationGrowth; } }

    public float PLeechDefault { get { return m_fPLeechDefault; } }
    public float PLeechGrowth { get { return m_fPLeechGrowth; } }

    public float MLeechDefault { get { return m_fMLeechDefault; } }
    public float MLeechGrowth { get { return m_fMLeechGrowth; } }

    public int GoldProb { get { return m_iGoldProb; } }

    /// <summary>
    /// Only the element name is reset here; the stat fields, gold figure and dialogs keep whatever
    /// values they already hold.
    /// </summary>
    public override void ResetData()
    {
        // 名称
        m_sElementName = "New SysMonster";
    }

    /// <summary>
    /// Each field is read with its current value as the third argument to ReadOneTag, so on a fresh
    /// instance that argument is zero, or the name set by ResetData if that ran first. Column names
    /// differ from field names: BLOOD maps to HP, CRITICAL to crit, PENETRATE to penetration and
    /// STEAL_LIFE to leech.
    /// </summary>
    public override void LoadData(NCSVElement pElement)
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);

        // NAME is stored only in m_sElementName; the Name property does not read it.
        m_sElementName = NCSVHelper.ReadOneTag("NAME", pElement, m_sElementName);

        // 血量
        m_fHPDefault = NCSVHelper.ReadOneTag("DEFAULT_BLOOD", pElement, m_fHPDefault);
        m_fHPGrowth = NCSVHelper.ReadOneTag("BLOOD_GROWTH", pElement, m_fHPGrowth);

        // 物理攻击
        m_fPAttackDefault = NCSVHelper.ReadOneTag("DEFAULT_PHYSICAL_ATTACK", pElement, m_fPAttackDefault);
        m_fPAttackGrowth = NCSVHelper.ReadOneTag("PHYSICAL_ATTACK_GROWTH", pElement, m_fPAttackGrowth);

        // 法术攻击
        m_fMAttackDefault = NCSVHelper.ReadOneTag("DEFAULT_MAGIC_ATTACK", pElement, m_fMAttackDefault);
        m_fMAttackGrowth = NCSVHelper.ReadOneTag("MAGIC_ATTACK_GROWTH", pElement, m_fMAttackGrowth);

        // 物理防御
        m_fPDefenceDefault = NCSVHelper.ReadOneTag("DEFAULT_PHYSICAL_DEFENCE", pElement, m_fPDefenceDefault);
        m_fPDefenceGrowth = NCSVHelper.ReadOneTag("PHYSICAL_DEFENCE_GROWTH", pElement, m_fPDefenceGrowth);
        // 法术防御
        m_fMDefenceDefault = NCSVHelper.ReadOneTag("DEFAULT_MAGIC_DEFENCE", pElement, m_fMDefenceDefault);
        m_fMDefenceGrowth = NCSVHelper.ReadOneTag("MAGIC_DEFENCE_GROWTH", pElement, m_fMDefenceGrowth);

        // 物理暴击
        m_fPCritDefault = NCSVHelper.ReadOneTag("DEFAULT_PHYSICAL_CRITICAL", pElement, m_fPCritDefault);
        m_fPCritGrowth = NCSVHelper.ReadOneTag("PHYSICAL_CRITICAL_GROWTH", pElement, m_fPCritGrowth);
        // 法术暴击
        m_fMCritDefault = NCSVHelper.ReadOneTag("DEFAULT_MAGIC_CRITICAL", pElement, m_fMCritDefault);
        m_fMCritGrowth = NCSVHelper.ReadOneTag("MAGIC_CRITICAL_GROWTH", pElement, m_fMCritGrowth);

        // 物理穿透
        m_fPPenetrationDefault = NCSVHelper.ReadOneTag("DEFAULT_PHYSICAL_PENETRATE", pElement, m_fPPenetrationDefault);
        m_fPPenetrationGrowth = NCSVHelper.ReadOneTag("PHYSICAL_PENETRATE_GROWTH", pElement, m_fPPenetrationGrowth);
        // 法术穿透
        m_fMPenetrationDefault = NCSVHelper.ReadOneTag("DEFAULT_MAGIC_PENETRATE", pElement, m_fMPenetrationDefault);
        m_fMPenetrationGrowth = NCSVHelper.ReadOneTag("MAGIC_PENETRATE_GROWTH", pElement, m_fMPenetrationGrowth);

        // 物理吸血
        m_fPLeechDefault = NCSVHelper.ReadOneTag("DEFAULT_PHYSICAL_STEAL_LIFE", pElement, m_fPLeechDefault);
        m_fPLeechGrowth = NCSVHelper.ReadOneTag("PHYSICAL_STEAL_LIFE_GROWTH", pElement, m_fPLeechGrowth);
        // 法术吸血
        m_fMLeechDefault = NCSVHelper.ReadOneTag("DEFAULT_MAGIC_STEAL_LIFE", pElement, m_fMLeechDefault);
        m_fMLeechGrowth = NCSVHelper.ReadOneTag("MAGIC_STEAL_LIFE_GROWTH", pElement, m_fMLeechGrowth);

        // 掉落
        m_iGoldProb = NCSVHelper.ReadOneTag("GOLD_PROB", pElement, m_iGoldProb);
    }
}

public class NSysMonsterList : NData<NSysMonster>
{
    public override string GetFileName() { return string.Empty; }

    public override string GetElementTagName() { return "ROW"; }

    public override void Load(string sStr)
    {
        // The flag is set before base.Load so it is already true while the base class parses sStr;
        // moving it after the call would leave it unset during loading.
        m_bID = true;
        base.Load(sStr);
    }
}
