/*
 * Reads one row of sixteen combat stats from CSV tags and keeps each stat both in a named field
 * and in a list indexed by EPropertyType. GetValidProperty then reports only the non-zero stats as
 * parallel type and value lists. LoadData must run before GetValidProperty, or the list is empty
 * and nothing is reported.
 */
using System.Collections;
using System.Collections.Generic;

public class NDataAllProperty
{
    private float m_blood = 0;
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
    /// LoadData sizes this list to EPropertyType.EP_MaxNum. Slot i holds the stat whose enum value
    /// is i, and any slot not assigned below stays 0.
    /// </summary>
    private List<float> m_propertys = new List<float>();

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

    [NoToLua]
    public void LoadData(NCSVElement pElement)
    {
        // Slots are appended on every call, so loading the same instance twice leaves 2 ×
        // EP_MaxNum entries. The writes below fill only the first set; the second set stays zero,
        // and GetValidProperty skips those zeros.
        for (int i = 0; i < (int)EPropertyType.EP_MaxNum; i++)
        {
            m_propertys.Add(0f);
        }

        // Each line reads a tag with the field's current value as fallback, stores the result in
        // the field, and copies the same value into the matching list slot.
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
    /// Fills two caller-owned lists in step, so entry k of typeList is the type code for entry k of
    /// valueList.
    /// </summary>
    public void GetValidProperty(ArrayList typeList, ArrayList valueList)
    {
        // Clearing first means the lists hold only this call's results, never earlier contents.
        typeList.Clear();
        valueList.Clear();
        for (int i = 0; i < m_propertys.Count; i++)
        {
            // Any value whose magnitude does not exceed float.Epsilon counts as unset, so only set
            // stats are reported. Negative values are still kept.
            if (UnityEngine.Mathf.Abs(m_propertys[i]) > float.Epsilon)
            {
                // Type codes are one more than the list index: a value of 35.5 at index 2 is
                // reported as type 3 with value 35.5.
                typeList.Add(i + 1);
                valueList.Add(m_propertys[i]);
            }
        }
    }
}
