/*
 * Holds one guild buffer step: its type, unlock rank, step number, required percent and required
 * player level, plus the same sixteen stat bonuses as NDataAllProperty. LoadData reads the header
 * tags, then stores each stat in its field and in a list indexed by EPropertyType.
 * GetValidProperty reports the non-zero stats as parallel type and value lists. The buffer type is
 * read from the TYPE tag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NGuildBufferInfo : NDataElement
{
    //description:id
    private int m_bufferType = 0;

    //description:open rank
    private int m_openRank = 0;

    //description:step
    private int m_step = 0;

    //description:need percent
    private int m_needPecent = 0;

    //description:need playerlevel
    private int m_needPlayerLevel = 0;

    //description:blood
    private float m_blood = 0;
    /// <summary>
    /// The stats that follow, like m_blood, are read from upper-case tags of the same names in
    /// LoadData and exposed through read-only getters.
    /// </summary>
    private float m_physicalAttack = 0;
    private float m_magicAttack = 0;
    private float m_physicalDefence = 0;
    private float m_magicDefence = 0;
    private float m_physicalCritical = 0;
    private float m_magicCritical = 0;
    private float m_physicalPenetrate = 0;
    private float m_magicPenetrate = 0;
    private float m_physicalStealLife = 0;
    private float m_magicStealLife = 0;
    private float m_speed = 0;
    private float m_recoverBlood = 0;
    private float m_recoverAnger = 0;
    private float m_physicalOff = 0;
    private float m_magicOff = 0;


    /// <summary>
    /// LoadData fills this list to EP_MaxNum entries. Slot i holds the stat whose EPropertyType
    /// value is i, and any slot not assigned stays 0.
    /// </summary>
    private List<float> m_propertys = new List<float>();

    public int BufferType
    {
        get
        {
            return m_bufferType;
        }
    }

    public int OpenRank
    {
        get
        {
            return m_openRank;
        }
    }

    public int Step
    {
        get
        {
            return m_step;
        }
    }

    public int NeedPecent
    {
        get
        {
            return m_needPecent;
        }
    }

    public int NeedPlayerLevel
    {
        get
        {
            return m_needPlayerLevel;
        }
    }

    public float Blood { get { return m_blood; } }
    public float PhysicalAttack { get { return m_physicalAttack; } }
    public float MagicAttack { get { return m_magicAttack; } }
    public float PhysicalDefence { get { return m_physicalDefence; } }
    public float MagicDefence { get { return m_magicDefence; } }
    public float PhysicalCritical { get { return m_physicalCritical; } }
    public float MagicCritical { get { return m_magicCritical; } }
    public float PhysicalPenetrate { get { return m_physicalPenetrate; } }
    public float MagicPenetrate { get { return m_magicPenetrate; } }
    public float PhysicalStealLife { get { return m_physicalStealLife; } }
    public float MagicStealLife { get { return m_magicStealLife; } }
    public float Speed { get { return m_speed; } }
    public float RecverBlood { get { return m_recoverBlood; } }
    public float RecoverAnger { get { return m_recoverAnger; } }
    public float PhysicalOff { get { return m_physicalOff; } }
    public float MagicOff { get { return m_magicOff; } }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        // Header fields are read before the stat list is built, and each read uses the field's
        // current value as fallback.
        m_bufferType = NCSVHelper.ReadOneTag("TYPE", pElement, m_bufferType);
        m_openRank = NCSVHelper.ReadOneTag("OPEN_RANK", pElement, m_openRank);
        m_step = NCSVHelper.ReadOneTag("STEP", pElement, m_step);
        m_needPecent = NCSVHelper.ReadOneTag("NEED_PERCENT", pElement, m_needPecent);
        m_needPlayerLevel = NCSVHelper.ReadOneTag("NEED_PLAYER_LEVEL", pElement, m_needPlayerLevel);

        // Slots are appended on every call rather than reset, so a second load of the same
        // instance leaves EP_MaxNum extra zero slots at the end. GetValidProperty skips those
        // because they are zero.
        for (int i = 0; i < (int)EPropertyType.EP_MaxNum; i++)
        {
            m_propertys.Add(0f);
        }
        // Each line stores the tag value in both the field and its list slot, so the getters and
        // GetValidProperty agree. A stat added to EPropertyType needs both a field and a line
        // here.
        m_propertys[(int)EPropertyType.EP_Blood] = m_blood = NCSVHelper.ReadOneTag("BLOOD", pElement, m_blood);
        m_propertys[(int)EPropertyType.EP_Physical_Attack] = m_physicalAttack = NCSVHelper.ReadOneTag("PHYSICAL_ATTACK", pElement, m_physicalAttack);
        m_propertys[(int)EPropertyType.EP_Magic_Attack] = m_magicAttack = NCSVHelper.ReadOneTag("MAGIC_ATTACK", pElement, m_magicAttack);
        m_propertys[(int)EPropertyType.EP_Physical_Defence] = m_physicalDefence = NCSVHelper.ReadOneTag("PHYSICAL_DEFENCE", pElement, m_physicalDefence);
        m_propertys[(int)EPropertyType.EP_Magic_Defence] = m_magicDefence = NCSVHelper.ReadOneTag("MAGIC_DEFENCE", pElement, m_magicDefence);
        m_propertys[(int)EPropertyType.EP_Physical_Critical] = m_physicalCritical = NCSVHelper.ReadOneTag("PHYSICAL_CRITICAL", pElement, m_physicalCritical);
        m_propertys[(int)EPropertyType.EP_Magic_Critical] = m_magicCritical = NCSVHelper.ReadOneTag("MAGIC_CRITICAL", pElement, m_magicCritical);
        m_propertys[(int)EPropertyType.EP_Physical_Penetrate] = m_physicalPenetrate = NCSVHelper.ReadOneTag("PHYSICAL_PENETRATE", pElement, m_physicalPenetrate);
        m_propertys[(int)EPropertyType.EP_Magic_Penetrate] = m_magicPenetrate = NCSVHelper.ReadOneTag("MAGIC_PENETRATE", pElement, m_magicPenetrate);
        m_propertys[(int)EPropertyType.EP_Physical_Steal_Life] = m_physicalStealLife = NCSVHelper.ReadOneTag("PHYSICAL_STEAL_LIFE", pElement, m_physicalStealLife);
        m_propertys[(int)EPropertyType.EP_Magic_Steal_Life] = m_magicStealLife = NCSVHelper.ReadOneTag("MAGIC_STEAL_LIFE", pElement, m_magicStealLife);
        m_propertys[(int)EPropertyType.EP_Speed] = m_speed = NCSVHelper.ReadOneTag("SPEED", pElement, m_speed);
        m_propertys[(int)EPropertyType.EP_Blood_Recover] = m_recoverBlood = NCSVHelper.ReadOneTag("RECOVER_BLOOD", pElement, m_recoverBlood);
        m_propertys[(int)EPropertyType.EP_Anger_Recover] = m_recoverAnger = NCSVHelper.ReadOneTag("RECOVER_ANGER", pElement, m_recoverAnger);
        m_propertys[(int)EPropertyType.EP_Physical_Off] = m_physicalOff = NCSVHelper.ReadOneTag("PHYSICAL_OFF", pElement, m_physicalOff);
        m_propertys[(int)EPropertyType.EP_Magic_Off] = m_magicOff = NCSVHelper.ReadOneTag("MAGIC_OFF", pElement, m_magicOff);
    }

    /// <summary>
    /// Clears both caller lists and refills them in step, so entry k of typeList names the stat
    /// whose value is entry k of valueList.
    /// </summary>
    public void GetValidProperty(ArrayList typeList, ArrayList valueList)
    {
        typeList.Clear();
        valueList.Clear();
        for(int i=0;i<m_propertys.Count;i++)
        {
            // Values whose magnitude is at or below float.Epsilon count as unset; negative bonuses
            // are still reported.
            if(Mathf.Abs(m_propertys[i])>float.Epsilon)
            {
                // Codes are shifted one above the index, so a blood bonus of 50 at index EP_Blood
                // is reported as EP_Blood + 1 with value 50.
                typeList.Add(i+1);
                valueList.Add(m_propertys[i]);
            }
        }
    }
}
