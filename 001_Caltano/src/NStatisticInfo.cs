/*
 * Holds per-battle statistics for four attack slots and four defence slots, and converts them to
 * and from a key/value NCSVElement. Each slot has an owned-card text and a 20-float array of
 * damage, cure, count and BearDamage values. The object also carries a TurnCounts list, attack and
 * defence HP pairs and an EBattleRes outcome. SaveData starts from the base element and appends
 * one tag per value. LoadData reads the same keys back in the same order after the base class has
 * loaded its part. Because the keys are literal strings on both sides, a key changed in only one
 * method stops that value from round-tripping, and LoadData then falls back to its default
 * argument.
 */
using System;

/// <summary>
/// The base class supplies SaveData/LoadData. Both overrides here call the base version first, so
/// the element holds the base tags plus every tag below, and loading restores the base fields
/// before this class's fields.
/// </summary>
public class NStatisticInfo : NDataElement
{
    /// <summary>
    /// Has no initializer, so it stays null until the TurnCounts setter or LoadData assigns it. It
    /// is the only array field that LoadData replaces rather than filling in place.
    /// </summary>
    private int[] m_pTurnCounts;

    /// <summary>
    /// The four HP floats start at 0. LoadData passes each one's current value as its fallback, so
    /// an element without the tag leaves the value unchanged rather than zeroing it. For example,
    /// 120 stays 120 when "SumAttackHP" is absent.
    /// </summary>
    private float m_fSumAttackHP;
    private float m_fCurAttackHP;
    private float m_fSumDefenceHP;
    private float m_fCurDefenceHP;

    /// <summary>
    /// As an enum field with no initializer, it starts at the enum's zero value. Like the HP
    /// floats, LoadData keeps this current value when the "BattleRes" tag is absent.
    /// </summary>
    private EBattleRes m_eBattleRes;

    /// <summary>
    /// The eight owned-card texts start as String.Empty. LoadData uses each current text as its
    /// fallback, so a missing tag keeps whatever was there before the load rather than resetting
    /// it.
    /// </summary>
    private String m_sAttack0OwnedCardData = String.Empty;
    private String m_sAttack1OwnedCardData = String.Empty;
    private String m_sAttack2OwnedCardData = String.Empty;
    private String m_sAttack3OwnedCardData = String.Empty;
    private String m_sDefence0OwnedCardData = String.Empty;
    private String m_sDefence1OwnedCardData = String.Empty;
    private String m_sDefence2OwnedCardData = String.Empty;
    private String m_sDefence3OwnedCardData = String.Empty;

    /// <summary>
    /// Each slot array has exactly 20 entries, and SaveData/LoadData index 0 through 19 directly.
    /// In an attack array, 0-3 hold ASkill, FSkill, JSkill and PSkill damage, 4 AttackDamage, 5
    /// DirectDamage, 6 IndirectDamage, 7-13 the matching Cure values in the same order, 14-17 the
    /// four skill counts, 18 AttackCount and 19 BearDamage.
    /// </summary>
    private float[] m_pAttack0Datas = new float[20];
    /// <summary>
    /// Defence arrays use a different order from attack arrays. Slots 0-4 are FSkill, JSkill,
    /// DefenceDamage, ASkill and PSkill damage, then 5 Direct and 6 Indirect. Slots 7-13 repeat
    /// that order for Cure. Slots 14-17 are counts in A, F, J, P order, 18 is DefenceCount and 19
    /// is BearDamage. Index 0 therefore means ASkill damage for an attacker but FSkill damage for a
    /// defender.
    /// </summary>
    private float[] m_pDefence0Datas = new float[20];
    /// <summary>
    /// Same 20-slot attack layout as m_pAttack0Datas, written under keys prefixed "Attack1".
    /// </summary>
    private float[] m_pAttack1Datas = new float[20];
    /// <summary>
    /// Same 20-slot defence layout as m_pDefence0Datas, under keys prefixed "Defence1".
    /// </summary>
    private float[] m_pDefence1Datas = new float[20];
    /// <summary>
    /// Attack layout again, for the "Attack2" keys.
    /// </summary>
    private float[] m_pAttack2Datas = new float[20];
    private float[] m_pDefence2Datas = new float[20];
    /// <summary>
    /// Attack layout for the "Attack3" keys. Together with the other three, these give four attack
    /// slots numbered 0 to 3.
    /// </summary>
    private float[] m_pAttack3Datas = new float[20];
    private float[] m_pDefence3Datas = new float[20];

    /// <summary>
    /// The setter stores the value as given, with no check. Whatever is assigned here, including
    /// null, is passed unchanged to NCSVHelper.AddTag by SaveData.
    /// </summary>
    public String Attack0OwnedCardData
    {
        get
        {
            return m_sAttack0OwnedCardData;
        }
        set
        {
            m_sAttack0OwnedCardData = value;
        }
    }

    /// <summary>
    /// Plain accessor for slot 1's card text; it follows the same store-as-given rule as
    /// Attack0OwnedCardData.
    /// </summary>
    public String Attack1OwnedCardData
    {
        get
        {
            return m_sAttack1OwnedCardData;
        }
        set
        {
            m_sAttack1OwnedCardData = value;
        }
    }

    public String Attack2OwnedCardData
    {
        get
        {
            return m_sAttack2OwnedCardData;
        }
        set
        {
            m_sAttack2OwnedCardData = value;
        }
    }

    public String Attack3OwnedCardData
    {
        get
        {
            return m_sAttack3OwnedCardData;
        }
        set
        {
            m_sAttack3OwnedCardData = value;
        }
    }

    /// <summary>
    /// Defence-side card text for slot 0, saved under "Defence0OwnedCardData" ahead of that slot's
    /// 20 numbers.
    /// </summary>
    public String Defence0OwnedCardData
    {
        get
        {
            return m_sDefence0OwnedCardData;
        }
        set
        {
            m_sDefence0OwnedCardData = value;
        }
    }

    public String Defence1OwnedCardData
    {
        get
        {
            return m_sDefence1OwnedCardData;
        }
        set
        {
            m_sDefence1OwnedCardData = value;
        }
    }

    public String Defence2OwnedCardData
    {
        get
        {
            return m_sDefence2OwnedCardData;
        }
        set
        {
            m_sDefence2OwnedCardData = value;
        }
    }

    public String Defence3OwnedCardData
    {
        get
        {
            return m_sDefence3OwnedCardData;
        }
        set
        {
            m_sDefence3OwnedCardData = value;
        }
    }

    /// <summary>
    /// The getter returns the live array, not a copy, so callers that write into it change the
    /// stored statistics directly. The setter swaps in the caller's array. That array needs at
    /// least 20 elements, because SaveData and LoadData both index slots 0-19.
    /// </summary>
    public float[] Attack0Datas
    {
        get
        {
            return m_pAttack0Datas;
        }
        set
        {
            m_pAttack0Datas = value;
        }
    }

    public float[] Attack1Datas
    {
        get
        {
            return m_pAttack1Datas;
        }
        set
        {
            m_pAttack1Datas = value;
        }
    }

    public float[] Attack2Datas
    {
        get
        {
            return m_pAttack2Datas;
        }
        set
        {
            m_pAttack2Datas = value;
        }
    }
    
    public float[] Attack3Datas
    {
        get
        {
            return m_pAttack3Datas;
        }
        set
        {
            m_pAttack3Datas = value;
        }
    }

    /// <summary>
    /// Same live-array rules as Attack0Datas, but the slot meanings follow the defence layout
    /// described at m_pDefence0Datas. Reading index 0 here gives FSkill damage, not ASkill damage.
    /// </summary>
    public float[] Defence0Datas
    {
        get
        {
            return m_pDefence0Datas;
        }
        set
        {
            m_pDefence0Datas = value;
        }
    }

    public float[] Defence1Datas
    {
        get
        {
            return m_pDefence1Datas;
        }
        set
        {
            m_pDefence1Datas = value;
        }
    }

    public float[] Defence2Datas
    {
        get
        {
            return m_pDefence2Datas;
        }
        set
        {
            m_pDefence2Datas = value;
        }
    }

    public float[] Defence3Datas
    {
        get
        {
            return m_pDefence3Datas;
        }
        set
        {
            m_pDefence3Datas = value;
        }
    }

    /// <summary>
    /// Exposes the turn-count array by reference. LoadData assigns a brand-new array to the field,
    /// so a reference taken from this getter before a load keeps the old contents. In contrast,
    /// references to the float slot arrays see loaded values, because those arrays are filled in
    /// place.
    /// </summary>
    public int[] TurnCounts
    {
        get
        {
            return m_pTurnCounts;
        }
        set
        {
            m_pTurnCounts = value;
        }
    }

    /// <summary>
    /// The HP pairs are stored as given. Nothing here enforces any relation between a Sum value and
    /// its Cur value.
    /// </summary>
    public float SumAttackHP
    {
        get
        {
            return m_fSumAttackHP;
        }
        set
        {
            m_fSumAttackHP = value;
        }
    }

    public float CurAttackHP
    {
        get
        {
            return m_fCurAttackHP;
        }
        set
        {
            m_fCurAttackHP = value;
        }
    }

    /// <summary>
    /// Defence-side counterpart of SumAttackHP, saved and loaded under "SumDefenceHP" with the same
    /// keep-current fallback.
    /// </summary>
    public float SumDefenceHP
    {
        get
        {
            return m_fSumDefenceHP;
        }
        set
        {
            m_fSumDefenceHP = value;
        }
    }

    public float CurDefenceHP
    {
        get
        {
            return m_fCurDefenceHP;
        }
        set
        {
            m_fCurDefenceHP = value;
        }
    }

    /// <summary>
    /// Outcome value. It is saved through the enum overload of AddTag and read back by boxing to
    /// Enum and casting, as in LoadData.
    /// </summary>
    public EBattleRes BattleRes
    {
        get
        {
            return m_eBattleRes;
        }
        set
        {
            m_eBattleRes = value;
        }
    }

    /// <summary>
    /// Builds the element for this object. It first takes the base class's element, then appends,
    /// in order, each attack slot's card text and 20 values, then each defence slot's, then
    /// TurnCounts, the four HP values and BattleRes. The element is returned to the caller rather
    /// than stored.
    /// </summary>
    public override NCSVElement SaveData()
    {
        // The base element must come first so this method adds to it rather than creating a
        // separate element. Without this call, the base class's data would be lost from the
        // output.
        NCSVElement pElement = base.SaveData();

        // Each slot writes its card text before its numbers. The key text is the only link to the
        // matching ReadOneTag in LoadData.
        NCSVHelper.AddTag("Attack0OwnedCardData", m_sAttack0OwnedCardData, pElement);

        // Attack slot 0, indices 0-19 in the attack layout. The key names spell out the meaning of
        // each index, so a new index must get a new key here and the same key in LoadData.
        NCSVHelper.AddTag("Attack0ASkillDamage", m_pAttack0Datas[0], pElement);
        NCSVHelper.AddTag("Attack0FSkillDamage", m_pAttack0Datas[1], pElement);
        NCSVHelper.AddTag("Attack0JSkillDamage", m_pAttack0Datas[2], pElement);
        NCSVHelper.AddTag("Attack0PSkillDamage", m_pAttack0Datas[3], pElement);
        NCSVHelper.AddTag("Attack0AttackDamage", m_pAttack0Datas[4], pElement);
        NCSVHelper.AddTag("Attack0DirectDamage", m_pAttack0Datas[5], pElement);
        NCSVHelper.AddTag("Attack0IndirectDamage", m_pAttack0Datas[6], pElement);
        NCSVHelper.AddTag("Attack0ASkillCure", m_pAttack0Datas[7], pElement);
        NCSVHelper.AddTag("Attack0FSkillCure", m_pAttack0Datas[8], pElement);
        NCSVHelper.AddTag("Attack0JSkillCure", m_pAttack0Datas[9], pElement);
        NCSVHelper.AddTag("Attack0PSkillCure", m_pAttack0Datas[10], pElement);
        NCSVHelper.AddTag("Attack0AttackCure", m_pAttack0Datas[11], pElement);
        NCSVHelper.AddTag("Attack0DirectCure", m_pAttack0Datas[12], pElement);
        NCSVHelper.AddTag("Attack0IndirectCure", m_pAttack0Datas[13], pElement);
        // The counts live in the float array and are written as floats. A count of 3 therefore
        // travels as the float 3, not as an int.
        NCSVHelper.AddTag("Attack0ASkillCount", m_pAttack0Datas[14], pElement);
        NCSVHelper.AddTag("Attack0FSkillCount", m_pAttack0Datas[15], pElement);
        NCSVHelper.AddTag("Attack0JSkillCount", m_pAttack0Datas[16], pElement);
        NCSVHelper.AddTag("Attack0PSkillCount", m_pAttack0Datas[17], pElement);
        NCSVHelper.AddTag("Attack0AttackCount", m_pAttack0Datas[18], pElement);
        // Index 19 is BearDamage in both the attack and defence layouts. It is the only slot
        // besides Direct and Indirect damage/cure that sits at the same index on both sides.
        NCSVHelper.AddTag("Attack0BearDamage", m_pAttack0Datas[19], pElement);

        // Attack slot 1 repeats the slot-0 block. The only difference is the digit in every key
        // and the array that is read.
        NCSVHelper.AddTag("Attack1OwnedCardData", m_sAttack1OwnedCardData, pElement);

        NCSVHelper.AddTag("Attack1ASkillDamage", m_pAttack1Datas[0], pElement);
        NCSVHelper.AddTag("Attack1FSkillDamage", m_pAttack1Datas[1], pElement);
        NCSVHelper.AddTag("Attack1JSkillDamage", m_pAttack1Datas[2], pElement);
        NCSVHelper.AddTag("Attack1PSkillDamage", m_pAttack1Datas[3], pElement);
        NCSVHelper.AddTag("Attack1AttackDamage", m_pAttack1Datas[4], pElement);
        NCSVHelper.AddTag("Attack1DirectDamage", m_pAttack1Datas[5], pElement);
        NCSVHelper.AddTag("Attack1IndirectDamage", m_pAttack1Datas[6], pElement);
        NCSVHelper.AddTag("Attack1ASkillCure", m_pAttack1Datas[7], pElement);
        NCSVHelper.AddTag("Attack1FSkillCure", m_pAttack1Datas[8], pElement);
        NCSVHelper.AddTag("Attack1JSkillCure", m_pAttack1Datas[9], pElement);
        NCSVHelper.AddTag("Attack1PSkillCure", m_pAttack1Datas[10], pElement);
        NCSVHelper.AddTag("Attack1AttackCure", m_pAttack1Datas[11], pElement);
        NCSVHelper.AddTag("Attack1DirectCure", m_pAttack1Datas[12], pElement);
        NCSVHelper.AddTag("Attack1IndirectCure", m_pAttack1Datas[13], pElement);
        NCSVHelper.AddTag("Attack1ASkillCount", m_pAttack1Datas[14], pElement);
        NCSVHelper.AddTag("Attack1FSkillCount", m_pAttack1Datas[15], pElement);
        NCSVHelper.AddTag("Attack1JSkillCount", m_pAttack1Datas[16], pElement);
        NCSVHelper.AddTag("Attack1PSkillCount", m_pAttack1Datas[17], pElement);
        NCSVHelper.AddTag("Attack1AttackCount", m_pAttack1Datas[18], pElement);
        NCSVHelper.AddTag("Attack1BearDamage", m_pAttack1Datas[19], pElement);

        // Attack slot 2, same layout and key pattern with prefix "Attack2".
        NCSVHelper.AddTag("Attack2OwnedCardData", m_sAttack2OwnedCardData, pElement);

        NCSVHelper.AddTag("Attack2ASkillDamage", m_pAttack2Datas[0], pElement);
        NCSVHelper.AddTag("Attack2FSkillDamage", m_pAttack2Datas[1], pElement);
        NCSVHelper.AddTag("Attack2JSkillDamage", m_pAttack2Datas[2], pElement);
        NCSVHelper.AddTag("Attack2PSkillDamage", m_pAttack2Datas[3], pElement);
        NCSVHelper.AddTag("Attack2AttackDamage", m_pAttack2Datas[4], pElement);
        NCSVHelper.AddTag("Attack2DirectDamage", m_pAttack2Datas[5], pElement);
        NCSVHelper.AddTag("Attack2IndirectDamage", m_pAttack2Datas[6], pElement);
        NCSVHelper.AddTag("Attack2ASkillCure", m_pAttack2Datas[7], pElement);
        NCSVHelper.AddTag("Attack2FSkillCure", m_pAttack2Datas[8], pElement);
        NCSVHelper.AddTag("Attack2JSkillCure", m_pAttack2Datas[9], pElement);
        NCSVHelper.AddTag("Attack2PSkillCure", m_pAttack2Datas[10], pElement);
        NCSVHelper.AddTag("Attack2AttackCure", m_pAttack2Datas[11], pElement);
        NCSVHelper.AddTag("Attack2DirectCure", m_pAttack2Datas[12], pElement);
        NCSVHelper.AddTag("Attack2IndirectCure", m_pAttack2Datas[13], pElement);
        NCSVHelper.AddTag("Attack2ASkillCount", m_pAttack2Datas[14], pElement);
        NCSVHelper.AddTag("Attack2FSkillCount", m_pAttack2Datas[15], pElement);
        NCSVHelper.AddTag("Attack2JSkillCount", m_pAttack2Datas[16], pElement);
        NCSVHelper.AddTag("Attack2PSkillCount", m_pAttack2Datas[17], pElement);
        NCSVHelper.AddTag("Attack2AttackCount", m_pAttack2Datas[18], pElement);
        NCSVHelper.AddTag("Attack2BearDamage", m_pAttack2Datas[19], pElement);

        // Attack slot 3, the last attack block, using prefix "Attack3".
        NCSVHelper.AddTag("Attack3OwnedCardData", m_sAttack3OwnedCardData, pElement);

        NCSVHelper.AddTag("Attack3ASkillDamage", m_pAttack3Datas[0], pElement);
        NCSVHelper.AddTag("Attack3FSkillDamage", m_pAttack3Datas[1], pElement);
        NCSVHelper.AddTag("Attack3JSkillDamage", m_pAttack3Datas[2], pElement);
        NCSVHelper.AddTag("Attack3PSkillDamage", m_pAttack3Datas[3], pElement);
        NCSVHelper.AddTag("Attack3AttackDamage", m_pAttack3Datas[4], pElement);
        NCSVHelper.AddTag("Attack3DirectDamage", m_pAttack3Datas[5], pElement);
        NCSVHelper.AddTag("Attack3IndirectDamage", m_pAttack3Datas[6], pElement);
        NCSVHelper.AddTag("Attack3ASkillCure", m_pAttack3Datas[7], pElement);
        NCSVHelper.AddTag("Attack3FSkillCure", m_pAttack3Datas[8], pElement);
        NCSVHelper.AddTag("Attack3JSkillCure", m_pAttack3Datas[9], pElement);
        NCSVHelper.AddTag("Attack3PSkillCure", m_pAttack3Datas[10], pElement);
        NCSVHelper.AddTag("Attack3AttackCure", m_pAttack3Datas[11], pElement);
        NCSVHelper.AddTag("Attack3DirectCure", m_pAttack3Datas[12], pElement);
        NCSVHelper.AddTag("Attack3IndirectCure", m_pAttack3Datas[13], pElement);
        NCSVHelper.AddTag("Attack3ASkillCount", m_pAttack3Datas[14], pElement);
        NCSVHelper.AddTag("Attack3FSkillCount", m_pAttack3Datas[15], pElement);
        NCSVHelper.AddTag("Attack3JSkillCount", m_pAttack3Datas[16], pElement);
        NCSVHelper.AddTag("Attack3PSkillCount", m_pAttack3Datas[17], pElement);
        NCSVHelper.AddTag("Attack3AttackCount", m_pAttack3Datas[18], pElement);
        NCSVHelper.AddTag("Attack3BearDamage", m_pAttack3Datas[19], pElement);

        // Defence slots begin here. The key suffixes follow the defence index order, not the
        // attack order, so copying an attack block and only renaming the prefix would put values
        // under the wrong keys.
        NCSVHelper.AddTag("Defence0OwnedCardData", m_sDefence0OwnedCardData, pElement);

        // Defence index 0 is FSkill damage, whereas attack index 0 is ASkill damage.
        NCSVHelper.AddTag("Defence0FSkillDamage", m_pDefence0Datas[0], pElement);
        NCSVHelper.AddTag("Defence0JSkillDamage", m_pDefence0Datas[1], pElement);
        // Index 2 holds DefenceDamage, which has no attack equivalent; attack arrays keep JSkill
        // damage at index 2.
        NCSVHelper.AddTag("Defence0DefenceDamage", m_pDefence0Datas[2], pElement);
        NCSVHelper.AddTag("Defence0ASkillDamage", m_pDefence0Datas[3], pElement);
        NCSVHelper.AddTag("Defence0PSkillDamage", m_pDefence0Datas[4], pElement);
        NCSVHelper.AddTag("Defence0DirectDamage", m_pDefence0Datas[5], pElement);
        NCSVHelper.AddTag("Defence0IndirectDamage", m_pDefence0Datas[6], pElement);
        NCSVHelper.AddTag("Defence0FSkillCure", m_pDefence0Datas[7], pElement);
        NCSVHelper.AddTag("Defence0JSkillCure", m_pDefence0Datas[8], pElement);
        // DefenceCure sits at index 9, mirroring DefenceDamage at index 2 offset by the seven-slot
        // damage block.
        NCSVHelper.AddTag("Defence0DefenceCure", m_pDefence0Datas[9], pElement);
        NCSVHelper.AddTag("Defence0ASkillCure", m_pDefence0Datas[10], pElement);
        NCSVHelper.AddTag("Defence0PSkillCure", m_pDefence0Datas[11], pElement);
        NCSVHelper.AddTag("Defence0DirectCure", m_pDefence0Datas[12], pElement);
        NCSVHelper.AddTag("Defence0IndirectCure", m_pDefence0Datas[13], pElement);
        // Unlike defence damage and cure, the defence count slots 14-17 run A, F, J, P, the same
        // order as the attack counts.
        NCSVHelper.AddTag("Defence0ASkillCount", m_pDefence0Datas[14], pElement);
        NCSVHelper.AddTag("Defence0FSkillCount", m_pDefence0Datas[15], pElement);
        NCSVHelper.AddTag("Defence0JSkillCount", m_pDefence0Datas[16], pElement);
        NCSVHelper.AddTag("Defence0PSkillCount", m_pDefence0Datas[17], pElement);
        // Index 18 is DefenceCount, which fills the position where attack arrays keep AttackCount.
        NCSVHelper.AddTag("Defence0DefenceCount", m_pDefence0Datas[18], pElement);
        NCSVHelper.AddTag("Defence0BearDamage", m_pDefence0Datas[19], pElement);

        // Defence slot 1, with the same defence layout and prefix "Defence1".
        NCSVHelper.AddTag("Defence1OwnedCardData", m_sDefence1OwnedCardData, pElement);

        NCSVHelper.AddTag("Defence1FSkillDamage", m_pDefence1Datas[0], pElement);
        NCSVHelper.AddTag("Defence1JSkillDamage", m_pDefence1Datas[1], pElement);
        NCSVHelper.AddTag("Defence1DefenceDamage", m_pDefence1Datas[2], pElement);
        NCSVHelper.AddTag("Defence1ASkillDamage", m_pDefence1Datas[3], pElement);
        NCSVHelper.AddTag("Defence1PSkillDamage", m_pDefence1Datas[4], pElement);
        NCSVHelper.AddTag("Defence1DirectDamage", m_pDefence1Datas[5], pElement);
        NCSVHelper.AddTag("Defence1IndirectDamage", m_pDefence1Datas[6], pElement);
        NCSVHelper.AddTag("Defence1FSkillCure", m_pDefence1Datas[7], pElement);
        NCSVHelper.AddTag("Defence1JSkillCure", m_pDefence1Datas[8], pElement);
        NCSVHelper.AddTag("Defence1DefenceCure", m_pDefence1Datas[9], pElement);
        NCSVHelper.AddTag("Defence1ASkillCure", m_pDefence1Datas[10], pElement);
        NCSVHelper.AddTag("Defence1PSkillCure", m_pDefence1Datas[11], pElement);
        NCSVHelper.AddTag("Defence1DirectCure", m_pDefence1Datas[12], pElement);
        NCSVHelper.AddTag("Defence1IndirectCure", m_pDefence1Datas[13], pElement);
        NCSVHelper.AddTag("Defence1ASkillCount", m_pDefence1Datas[14], pElement);
        NCSVHelper.AddTag("Defence1FSkillCount", m_pDefence1Datas[15], pElement);
        NCSVHelper.AddTag("Defence1JSkillCount", m_pDefence1Datas[16], pElement);
        NCSVHelper.AddTag("Defence1PSkillCount", m_pDefence1Datas[17], pElement);
        NCSVHelper.AddTag("Defence1DefenceCount", m_pDefence1Datas[18], pElement);
        NCSVHelper.AddTag("Defence1BearDamage", m_pDefence1Datas[19], pElement);

        // Defence slot 2, same layout, prefix "Defence2".
        NCSVHelper.AddTag("Defence2OwnedCardData", m_sDefence2OwnedCardData, pElement);

        NCSVHelper.AddTag("Defence2FSkillDamage", m_pDefence2Datas[0], pElement);
        NCSVHelper.AddTag("Defence2JSkillDamage", m_pDefence2Datas[1], pElement);
        NCSVHelper.AddTag("Defence2DefenceDamage", m_pDefence2Datas[2], pElement);
        NCSVHelper.AddTag("Defence2ASkillDamage", m_pDefence2Datas[3], pElement);
        NCSVHelper.AddTag("Defence2PSkillDamage", m_pDefence2Datas[4], pElement);
        NCSVHelper.AddTag("Defence2DirectDamage", m_pDefence2Datas[5], pElement);
        NCSVHelper.AddTag("Defence2IndirectDamage", m_pDefence2Datas[6], pElement);
        NCSVHelper.AddTag("Defence2FSkillCure", m_pDefence2Datas[7], pElement);
        NCSVHelper.AddTag("Defence2JSkillCure", m_pDefence2Datas[8], pElement);
        NCSVHelper.AddTag("Defence2DefenceCure", m_pDefence2Datas[9], pElement);
        NCSVHelper.AddTag("Defence2ASkillCure", m_pDefence2Datas[10], pElement);
        NCSVHelper.AddTag("Defence2PSkillCure", m_pDefence2Datas[11], pElement);
        NCSVHelper.AddTag("Defence2DirectCure", m_pDefence2Datas[12], pElement);
        NCSVHelper.AddTag("Defence2IndirectCure", m_pDefence2Datas[13], pElement);
        NCSVHelper.AddTag("Defence2ASkillCount", m_pDefence2Datas[14], pElement);
        NCSVHelper.AddTag("Defence2FSkillCount", m_pDefence2Datas[15], pElement);
        NCSVHelper.AddTag("Defence2JSkillCount", m_pDefence2Datas[16], pElement);
        NCSVHelper.AddTag("Defence2PSkillCount", m_pDefence2Datas[17], pElement);
        NCSVHelper.AddTag("Defence2DefenceCount", m_pDefence2Datas[18], pElement);
        NCSVHelper.AddTag("Defence2BearDamage", m_pDefence2Datas[19], pElement);

        // Defence slot 3, the final defence block before the scalar fields.
        NCSVHelper.AddTag("Defence3OwnedCardData", m_sDefence3OwnedCardData, pElement);

        NCSVHelper.AddTag("Defence3FSkillDamage", m_pDefence3Datas[0], pElement);
        NCSVHelper.AddTag("Defence3JSkillDamage", m_pDefence3Datas[1], pElement);
        NCSVHelper.AddTag("Defence3DefenceDamage", m_pDefence3Datas[2], pElement);
        NCSVHelper.AddTag("Defence3ASkillDamage", m_pDefence3Datas[3], pElement);
        NCSVHelper.AddTag("Defence3PSkillDamage", m_pDefence3Datas[4], pElement);
        NCSVHelper.AddTag("Defence3DirectDamage", m_pDefence3Datas[5], pElement);
        NCSVHelper.AddTag("Defence3IndirectDamage", m_pDefence3Datas[6], pElement);
        NCSVHelper.AddTag("Defence3FSkillCure", m_pDefence3Datas[7], pElement);
        NCSVHelper.AddTag("Defence3JSkillCure", m_pDefence3Datas[8], pElement);
        NCSVHelper.AddTag("Defence3DefenceCure", m_pDefence3Datas[9], pElement);
        NCSVHelper.AddTag("Defence3ASkillCure", m_pDefence3Datas[10], pElement);
        NCSVHelper.AddTag("Defence3PSkillCure", m_pDefence3Datas[11], pElement);
        NCSVHelper.AddTag("Defence3DirectCure", m_pDefence3Datas[12], pElement);
        NCSVHelper.AddTag("Defence3IndirectCure", m_pDefence3Datas[13], pElement);
        NCSVHelper.AddTag("Defence3ASkillCount", m_pDefence3Datas[14], pElement);
        NCSVHelper.AddTag("Defence3FSkillCount", m_pDefence3Datas[15], pElement);
        NCSVHelper.AddTag("Defence3JSkillCount", m_pDefence3Datas[16], pElement);
        NCSVHelper.AddTag("Defence3PSkillCount", m_pDefence3Datas[17], pElement);
        NCSVHelper.AddTag("Defence3DefenceCount", m_pDefence3Datas[18], pElement);
        NCSVHelper.AddTag("Defence3BearDamage", m_pDefence3Datas[19], pElement);

        // The int array is turned into text with ToS. LoadData turns it back with ToIs(','), so
        // the text written here must be something ToIs can split on commas into the same ints.
        NCSVHelper.AddTag("TurnCounts", m_pTurnCounts.ToS(), pElement);

        // The HP pairs are written as plain floats. Their keys match the property names.
        NCSVHelper.AddTag("SumAttackHP", m_fSumAttackHP, pElement);
        NCSVHelper.AddTag("CurAttackHP", m_fCurAttackHP, pElement);
        NCSVHelper.AddTag("SumDefenceHP", m_fSumDefenceHP, pElement);
        NCSVHelper.AddTag("CurDefenceHP", m_fCurDefenceHP, pElement);

        // Goes through AddTag's enum overload. LoadData reads it back as Enum under the same key.
        NCSVHelper.AddTag("BattleRes", m_eBattleRes, pElement);

        // Returns the same element obtained from base.SaveData, now holding both base and derived
        // tags.
        return pElement;
    }

    /// <summary>
    /// Restores the state written by SaveData from an element. It runs the base load first, then
    /// reads every key with a fallback. Card texts, HP values and BattleRes fall back to their
    /// current values. The 160 slot floats fall back to 0.0f, and TurnCounts falls back to
    /// String.Empty before parsing. A partial element therefore zeroes missing slot numbers but
    /// leaves missing texts and HP untouched.
    /// </summary>
    public override void LoadData(NCSVElement pElement)
    {
        // Must run first so the base class's own fields are restored from the same element before
        // the derived fields.
        base.LoadData(pElement);

        // Passes the current text as the fallback, so a missing tag keeps the pre-load text. A
        // fresh object falls back to String.Empty.
        m_sAttack0OwnedCardData = NCSVHelper.ReadOneTag("Attack0OwnedCardData", pElement, m_sAttack0OwnedCardData);

        // Slot values are written into the existing array, not a new one. Any reference previously
        // obtained from Attack0Datas sees the loaded numbers. Each slot falls back to 0.0f, so a
        // value of 35 becomes 0 if its key is absent.
        m_pAttack0Datas[0] = NCSVHelper.ReadOneTag("Attack0ASkillDamage", pElement, 0.0f);
        m_pAttack0Datas[1] = NCSVHelper.ReadOneTag("Attack0FSkillDamage", pElement, 0.0f);
        m_pAttack0Datas[2] = NCSVHelper.ReadOneTag("Attack0JSkillDamage", pElement, 0.0f);
        m_pAttack0Datas[3] = NCSVHelper.ReadOneTag("Attack0PSkillDamage", pElement, 0.0f);
        m_pAttack0Datas[4] = NCSVHelper.ReadOneTag("Attack0AttackDamage", pElement, 0.0f);
        m_pAttack0Datas[5] = NCSVHelper.ReadOneTag("Attack0DirectDamage", pElement, 0.0f);
        m_pAttack0Datas[6] = NCSVHelper.ReadOneTag("Attack0IndirectDamage", pElement, 0.0f);
        m_pAttack0Datas[7] = NCSVHelper.ReadOneTag("Attack0ASkillCure", pElement, 0.0f);
        m_pAttack0Datas[8] = NCSVHelper.ReadOneTag("Attack0FSkillCure", pElement, 0.0f);
        m_pAttack0Datas[9] = NCSVHelper.ReadOneTag("Attack0JSkillCure", pElement, 0.0f);
        m_pAttack0Datas[10] = NCSVHelper.ReadOneTag("Attack0PSkillCure", pElement, 0.0f);
        m_pAttack0Datas[11] = NCSVHelper.ReadOneTag("Attack0AttackCure", pElement, 0.0f);
        m_pAttack0Datas[12] = NCSVHelper.ReadOneTag("Attack0DirectCure", pElement, 0.0f);
        m_pAttack0Datas[13] = NCSVHelper.ReadOneTag("Attack0IndirectCure", pElement, 0.0f);
        // Count slots are read as floats, like the rest of the array.
        m_pAttack0Datas[14] = NCSVHelper.ReadOneTag("Attack0ASkillCount", pElement, 0.0f);
        m_pAttack0Datas[15] = NCSVHelper.ReadOneTag("Attack0FSkillCount", pElement, 0.0f);
        m_pAttack0Datas[16] = NCSVHelper.ReadOneTag("Attack0JSkillCount", pElement, 0.0f);
        m_pAttack0Datas[17] = NCSVHelper.ReadOneTag("Attack0PSkillCount", pElement, 0.0f);
        m_pAttack0Datas[18] = NCSVHelper.ReadOneTag("Attack0AttackCount", pElement, 0.0f);
        // Index 19 completes slot 0. The next block begins with slot 1's card text, mirroring the
        // order in SaveData.
        m_pAttack0Datas[19] = NCSVHelper.ReadOneTag("Attack0BearDamage", pElement, 0.0f);

        // Slot 1 card text, with the same keep-current fallback as slot 0.
        m_sAttack1OwnedCardData = NCSVHelper.ReadOneTag("Attack1OwnedCardData", pElement, m_sAttack1OwnedCardData);

        // Slot 1 values, filled in place with a 0.0f fallback, under "Attack1" keys.
        m_pAttack1Datas[0] = NCSVHelper.ReadOneTag("Attack1ASkillDamage", pElement, 0.0f);
        m_pAttack1Datas[1] = NCSVHelper.ReadOneTag("Attack1FSkillDamage", pElement, 0.0f);
        m_pAttack1Datas[2] = NCSVHelper.ReadOneTag("Attack1JSkillDamage", pElement, 0.0f);
        m_pAttack1Datas[3] = NCSVHelper.ReadOneTag("Attack1PSkillDamage", pElement, 0.0f);
        m_pAttack1Datas[4] = NCSVHelper.ReadOneTag("Attack1AttackDamage", pElement, 0.0f);
        m_pAttack1Datas[5] = NCSVHelper.ReadOneTag("Attack1DirectDamage", pElement, 0.0f);
        m_pAttack1Datas[6] = NCSVHelper.ReadOneTag("Attack1IndirectDamage", pElement, 0.0f);
        m_pAttack1Datas[7] = NCSVHelper.ReadOneTag("Attack1ASkillCure", pElement, 0.0f);
        m_pAttack1Datas[8] = NCSVHelper.ReadOneTag("Attack1FSkillCure", pElement, 0.0f);
        m_pAttack1Datas[9] = NCSVHelper.ReadOneTag("Attack1JSkillCure", pElement, 0.0f);
        m_pAttack1Datas[10] = NCSVHelper.ReadOneTag("Attack1PSkillCure", pElement, 0.0f);
        m_pAttack1Datas[11] = NCSVHelper.ReadOneTag("Attack1AttackCure", pElement, 0.0f);
        m_pAttack1Datas[12] = NCSVHelper.ReadOneTag("Attack1DirectCure", pElement, 0.0f);
        m_pAttack1Datas[13] = NCSVHelper.ReadOneTag("Attack1IndirectCure", pElement, 0.0f);
        m_pAttack1Datas[14] = NCSVHelper.ReadOneTag("Attack1ASkillCount", pElement, 0.0f);
        m_pAttack1Datas[15] = NCSVHelper.ReadOneTag("Attack1FSkillCount", pElement, 0.0f);
        m_pAttack1Datas[16] = NCSVHelper.ReadOneTag("Attack1JSkillCount", pElement, 0.0f);
        m_pAttack1Datas[17] = NCSVHelper.ReadOneTag("Attack1PSkillCount", pElement, 0.0f);
        m_pAttack1Datas[18] = NCSVHelper.ReadOneTag("Attack1AttackCount", pElement, 0.0f);
        m_pAttack1Datas[19] = NCSVHelper.ReadOneTag("Attack1BearDamage", pElement, 0.0f);

        // Slot 2 card text, keep-current fallback.
        m_sAttack2OwnedCardData = NCSVHelper.ReadOneTag("Attack2OwnedCardData", pElement, m_sAttack2OwnedCardData);

        // Slot 2 values under "Attack2" keys.
        m_pAttack2Datas[0] = NCSVHelper.ReadOneTag("Attack2ASkillDamage", pElement, 0.0f);
        m_pAttack2Datas[1] = NCSVHelper.ReadOneTag("Attack2FSkillDamage", pElement, 0.0f);
        m_pAttack2Datas[2] = NCSVHelper.ReadOneTag("Attack2JSkillDamage", pElement, 0.0f);
        m_pAttack2Datas[3] = NCSVHelper.ReadOneTag("Attack2PSkillDamage", pElement, 0.0f);
        m_pAttack2Datas[4] = NCSVHelper.ReadOneTag("Attack2AttackDamage", pElement, 0.0f);
        m_pAttack2Datas[5] = NCSVHelper.ReadOneTag("Attack2DirectDamage", pElement, 0.0f);
        m_pAttack2Datas[6] = NCSVHelper.ReadOneTag("Attack2IndirectDamage", pElement, 0.0f);
        m_pAttack2Datas[7] = NCSVHelper.ReadOneTag("Attack2ASkillCure", pElement, 0.0f);
        m_pAttack2Datas[8] = NCSVHelper.ReadOneTag("Attack2FSkillCure", pElement, 0.0f);
        m_pAttack2Datas[9] = NCSVHelper.ReadOneTag("Attack2JSkillCure", pElement, 0.0f);
        m_pAttack2Datas[10] = NCSVHelper.ReadOneTag("Attack2PSkillCure", pElement, 0.0f);
        m_pAttack2Datas[11] = NCSVHelper.ReadOneTag("Attack2AttackCure", pElement, 0.0f);
        m_pAttack2Datas[12] = NCSVHelper.ReadOneTag("Attack2DirectCure", pElement, 0.0f);
        m_pAttack2Datas[13] = NCSVHelper.ReadOneTag("Attack2IndirectCure", pElement, 0.0f);
        m_pAttack2Datas[14] = NCSVHelper.ReadOneTag("Attack2ASkillCount", pElement, 0.0f);
        m_pAttack2Datas[15] = NCSVHelper.ReadOneTag("Attack2FSkillCount", pElement, 0.0f);
        m_pAttack2Datas[16] = NCSVHelper.ReadOneTag("Attack2JSkillCount", pElement, 0.0f);
        m_pAttack2Datas[17] = NCSVHelper.ReadOneTag("Attack2PSkillCount", pElement, 0.0f);
        m_pAttack2Datas[18] = NCSVHelper.ReadOneTag("Attack2AttackCount", pElement, 0.0f);
        m_pAttack2Datas[19] = NCSVHelper.ReadOneTag("Attack2BearDamage", pElement, 0.0f);

        // Slot 3 card text, keep-current fallback.
        m_sAttack3OwnedCardData = NCSVHelper.ReadOneTag("Attack3OwnedCardData", pElement, m_sAttack3OwnedCardData);

        // Slot 3 values under "Attack3" keys, the last attack array.
        m_pAttack3Datas[0] = NCSVHelper.ReadOneTag("Attack3ASkillDamage", pElement, 0.0f);
        m_pAttack3Datas[1] = NCSVHelper.ReadOneTag("Attack3FSkillDamage", pElement, 0.0f);
        m_pAttack3Datas[2] = NCSVHelper.ReadOneTag("Attack3JSkillDamage", pElement, 0.0f);
        m_pAttack3Datas[3] = NCSVHelper.ReadOneTag("Attack3PSkillDamage", pElement, 0.0f);
        m_pAttack3Datas[4] = NCSVHelper.ReadOneTag("Attack3AttackDamage", pElement, 0.0f);
        m_pAttack3Datas[5] = NCSVHelper.ReadOneTag("Attack3DirectDamage", pElement, 0.0f);
        m_pAttack3Datas[6] = NCSVHelper.ReadOneTag("Attack3IndirectDamage", pElement, 0.0f);
        m_pAttack3Datas[7] = NCSVHelper.ReadOneTag("Attack3ASkillCure", pElement, 0.0f);
        m_pAttack3Datas[8] = NCSVHelper.ReadOneTag("Attack3FSkillCure", pElement, 0.0f);
        m_pAttack3Datas[9] = NCSVHelper.ReadOneTag("Attack3JSkillCure", pElement, 0.0f);
        m_pAttack3Datas[10] = NCSVHelper.ReadOneTag("Attack3PSkillCure", pElement, 0.0f);
        m_pAttack3Datas[11] = NCSVHelper.ReadOneTag("Attack3AttackCure", pElement, 0.0f);
        m_pAttack3Datas[12] = NCSVHelper.ReadOneTag("Attack3DirectCure", pElement, 0.0f);
        m_pAttack3Datas[13] = NCSVHelper.ReadOneTag("Attack3IndirectCure", pElement, 0.0f);
        m_pAttack3Datas[14] = NCSVHelper.ReadOneTag("Attack3ASkillCount", pElement, 0.0f);
        m_pAttack3Datas[15] = NCSVHelper.ReadOneTag("Attack3FSkillCount", pElement, 0.0f);
        m_pAttack3Datas[16] = NCSVHelper.ReadOneTag("Attack3JSkillCount", pElement, 0.0f);
        m_pAttack3Datas[17] = NCSVHelper.ReadOneTag("Attack3PSkillCount", pElement, 0.0f);
        m_pAttack3Datas[18] = NCSVHelper.ReadOneTag("Attack3AttackCount", pElement, 0.0f);
        m_pAttack3Datas[19] = NCSVHelper.ReadOneTag("Attack3BearDamage", pElement, 0.0f);

        // Defence slot 0 card text, keep-current fallback.
        m_sDefence0OwnedCardData = NCSVHelper.ReadOneTag("Defence0OwnedCardData", pElement, m_sDefence0OwnedCardData);

        // Defence slots use the defence index order. The key read into each index must match the
        // key SaveData wrote from that same index, otherwise a value lands in a different slot
        // after the round trip.
        m_pDefence0Datas[0] = NCSVHelper.ReadOneTag("Defence0FSkillDamage", pElement, 0.0f);
        m_pDefence0Datas[1] = NCSVHelper.ReadOneTag("Defence0JSkillDamage", pElement, 0.0f);
        // Reads DefenceDamage into index 2, matching SaveData's defence layout.
        m_pDefence0Datas[2] = NCSVHelper.ReadOneTag("Defence0DefenceDamage", pElement, 0.0f);
        m_pDefence0Datas[3] = NCSVHelper.ReadOneTag("Defence0ASkillDamage", pElement, 0.0f);
        m_pDefence0Datas[4] = NCSVHelper.ReadOneTag("Defence0PSkillDamage", pElement, 0.0f);
        m_pDefence0Datas[5] = NCSVHelper.ReadOneTag("Defence0DirectDamage", pElement, 0.0f);
        m_pDefence0Datas[6] = NCSVHelper.ReadOneTag("Defence0IndirectDamage", pElement, 0.0f);
        m_pDefence0Datas[7] = NCSVHelper.ReadOneTag("Defence0FSkillCure", pElement, 0.0f);
        m_pDefence0Datas[8] = NCSVHelper.ReadOneTag("Defence0JSkillCure", pElement, 0.0f);
        m_pDefence0Datas[9] = NCSVHelper.ReadOneTag("Defence0DefenceCure", pElement, 0.0f);
        m_pDefence0Datas[10] = NCSVHelper.ReadOneTag("Defence0ASkillCure", pElement, 0.0f);
        m_pDefence0Datas[11] = NCSVHelper.ReadOneTag("Defence0PSkillCure", pElement, 0.0f);
        m_pDefence0Datas[12] = NCSVHelper.ReadOneTag("Defence0DirectCure", pElement, 0.0f);
        m_pDefence0Datas[13] = NCSVHelper.ReadOneTag("Defence0IndirectCure", pElement, 0.0f);
        // Defence counts are read in A, F, J, P order into 14-17, the same as SaveData wrote them.
        m_pDefence0Datas[14] = NCSVHelper.ReadOneTag("Defence0ASkillCount", pElement, 0.0f);
        m_pDefence0Datas[15] = NCSVHelper.ReadOneTag("Defence0FSkillCount", pElement, 0.0f);
        m_pDefence0Datas[16] = NCSVHelper.ReadOneTag("Defence0JSkillCount", pElement, 0.0f);
        m_pDefence0Datas[17] = NCSVHelper.ReadOneTag("Defence0PSkillCount", pElement, 0.0f);
        m_pDefence0Datas[18] = NCSVHelper.ReadOneTag("Defence0DefenceCount", pElement, 0.0f);
        // Defence slot 0 BearDamage at index 19, as on the attack side.
        m_pDefence0Datas[19] = NCSVHelper.ReadOneTag("Defence0BearDamage", pElement, 0.0f);

        // Defence slot 1 card text, keep-current fallback.
        m_sDefence1OwnedCardData = NCSVHelper.ReadOneTag("Defence1OwnedCardData", pElement, m_sDefence1OwnedCardData);

        // Defence slot 1 values under "Defence1" keys, filled in place.
        m_pDefence1Datas[0] = NCSVHelper.ReadOneTag("Defence1FSkillDamage", pElement, 0.0f);
        m_pDefence1Datas[1] = NCSVHelper.ReadOneTag("Defence1JSkillDamage", pElement, 0.0f);
        m_pDefence1Datas[2] = NCSVHelper.ReadOneTag("Defence1DefenceDamage", pElement, 0.0f);
        m_pDefence1Datas[3] = NCSVHelper.ReadOneTag("Defence1ASkillDamage", pElement, 0.0f);
        m_pDefence1Datas[4] = NCSVHelper.ReadOneTag("Defence1PSkillDamage", pElement, 0.0f);
        m_pDefence1Datas[5] = NCSVHelper.ReadOneTag("Defence1DirectDamage", pElement, 0.0f);
        m_pDefence1Datas[6] = NCSVHelper.ReadOneTag("Defence1IndirectDamage", pElement, 0.0f);
        m_pDefence1Datas[7] = NCSVHelper.ReadOneTag("Defence1FSkillCure", pElement, 0.0f);
        m_pDefence1Datas[8] = NCSVHelper.ReadOneTag("Defence1JSkillCure", pElement, 0.0f);
        m_pDefence1Datas[9] = NCSVHelper.ReadOneTag("Defence1DefenceCure", pElement, 0.0f);
        m_pDefence1Datas[10] = NCSVHelper.ReadOneTag("Defence1ASkillCure", pElement, 0.0f);
        m_pDefence1Datas[11] = NCSVHelper.ReadOneTag("Defence1PSkillCure", pElement, 0.0f);
        m_pDefence1Datas[12] = NCSVHelper.ReadOneTag("Defence1DirectCure", pElement, 0.0f);
        m_pDefence1Datas[13] = NCSVHelper.ReadOneTag("Defence1IndirectCure", pElement, 0.0f);
        m_pDefence1Datas[14] = NCSVHelper.ReadOneTag("Defence1ASkillCount", pElement, 0.0f);
        m_pDefence1Datas[15] = NCSVHelper.ReadOneTag("Defence1FSkillCount", pElement, 0.0f);
        m_pDefence1Datas[16] = NCSVHelper.ReadOneTag("Defence1JSkillCount", pElement, 0.0f);
        m_pDefence1Datas[17] = NCSVHelper.ReadOneTag("Defence1PSkillCount", pElement, 0.0f);
        m_pDefence1Datas[18] = NCSVHelper.ReadOneTag("Defence1DefenceCount", pElement, 0.0f);
        m_pDefence1Datas[19] = NCSVHelper.ReadOneTag("Defence1BearDamage", pElement, 0.0f);

        // Defence slot 2 card text, keep-current fallback.
        m_sDefence2OwnedCardData = NCSVHelper.ReadOneTag("Defence2OwnedCardData", pElement, m_sDefence2OwnedCardData);

        // Defence slot 2 values under "Defence2" keys.
        m_pDefence2Datas[0] = NCSVHelper.ReadOneTag("Defence2FSkillDamage", pElement, 0.0f);
        m_pDefence2Datas[1] = NCSVHelper.ReadOneTag("Defence2JSkillDamage", pElement, 0.0f);
        m_pDefence2Datas[2] = NCSVHelper.ReadOneTag("Defence2DefenceDamage", pElement, 0.0f);
        m_pDefence2Datas[3] = NCSVHelper.ReadOneTag("Defence2ASkillDamage", pElement, 0.0f);
        m_pDefence2Datas[4] = NCSVHelper.ReadOneTag("Defence2PSkillDamage", pElement, 0.0f);
        m_pDefence2Datas[5] = NCSVHelper.ReadOneTag("Defence2DirectDamage", pElement, 0.0f);
        m_pDefence2Datas[6] = NCSVHelper.ReadOneTag("Defence2IndirectDamage", pElement, 0.0f);
        m_pDefence2Datas[7] = NCSVHelper.ReadOneTag("Defence2FSkillCure", pElement, 0.0f);
        m_pDefence2Datas[8] = NCSVHelper.ReadOneTag("Defence2JSkillCure", pElement, 0.0f);
        m_pDefence2Datas[9] = NCSVHelper.ReadOneTag("Defence2DefenceCure", pElement, 0.0f);
        m_pDefence2Datas[10] = NCSVHelper.ReadOneTag("Defence2ASkillCure", pElement, 0.0f);
        m_pDefence2Datas[11] = NCSVHelper.ReadOneTag("Defence2PSkillCure", pElement, 0.0f);
        m_pDefence2Datas[12] = NCSVHelper.ReadOneTag("Defence2DirectCure", pElement, 0.0f);
        m_pDefence2Datas[13] = NCSVHelper.ReadOneTag("Defence2IndirectCure", pElement, 0.0f);
        m_pDefence2Datas[14] = NCSVHelper.ReadOneTag("Defence2ASkillCount", pElement, 0.0f);
        m_pDefence2Datas[15] = NCSVHelper.ReadOneTag("Defence2FSkillCount", pElement, 0.0f);
        m_pDefence2Datas[16] = NCSVHelper.ReadOneTag("Defence2JSkillCount", pElement, 0.0f);
        m_pDefence2Datas[17] = NCSVHelper.ReadOneTag("Defence2PSkillCount", pElement, 0.0f);
        m_pDefence2Datas[18] = NCSVHelper.ReadOneTag("Defence2DefenceCount", pElement, 0.0f);
        m_pDefence2Datas[19] = NCSVHelper.ReadOneTag("Defence2BearDamage", pElement, 0.0f);

        // Defence slot 3 card text, keep-current fallback.
        m_sDefence3OwnedCardData = NCSVHelper.ReadOneTag("Defence3OwnedCardData", pElement, m_sDefence3OwnedCardData);

        // Defence slot 3 values under "Defence3" keys, the final slot array.
        m_pDefence3Datas[0] = NCSVHelper.ReadOneTag("Defence3FSkillDamage", pElement, 0.0f);
        m_pDefence3Datas[1] = NCSVHelper.ReadOneTag("Defence3JSkillDamage", pElement, 0.0f);
        m_pDefence3Datas[2] = NCSVHelper.ReadOneTag("Defence3DefenceDamage", pElement, 0.0f);
        m_pDefence3Datas[3] = NCSVHelper.ReadOneTag("Defence3ASkillDamage", pElement, 0.0f);
        m_pDefence3Datas[4] = NCSVHelper.ReadOneTag("Defence3PSkillDamage", pElement, 0.0f);
        m_pDefence3Datas[5] = NCSVHelper.ReadOneTag("Defence3DirectDamage", pElement, 0.0f);
        m_pDefence3Datas[6] = NCSVHelper.ReadOneTag("Defence3IndirectDamage", pElement, 0.0f);
        m_pDefence3Datas[7] = NCSVHelper.ReadOneTag("Defence3FSkillCure", pElement, 0.0f);
        m_pDefence3Datas[8] = NCSVHelper.ReadOneTag("Defence3JSkillCure", pElement, 0.0f);
        m_pDefence3Datas[9] = NCSVHelper.ReadOneTag("Defence3DefenceCure", pElement, 0.0f);
        m_pDefence3Datas[10] = NCSVHelper.ReadOneTag("Defence3ASkillCure", pElement, 0.0f);
        m_pDefence3Datas[11] = NCSVHelper.ReadOneTag("Defence3PSkillCure", pElement, 0.0f);
        m_pDefence3Datas[12] = NCSVHelper.ReadOneTag("Defence3DirectCure", pElement, 0.0f);
        m_pDefence3Datas[13] = NCSVHelper.ReadOneTag("Defence3IndirectCure", pElement, 0.0f);
        m_pDefence3Datas[14] = NCSVHelper.ReadOneTag("Defence3ASkillCount", pElement, 0.0f);
        m_pDefence3Datas[15] = NCSVHelper.ReadOneTag("Defence3FSkillCount", pElement, 0.0f);
        m_pDefence3Datas[16] = NCSVHelper.ReadOneTag("Defence3JSkillCount", pElement, 0.0f);
        m_pDefence3Datas[17] = NCSVHelper.ReadOneTag("Defence3PSkillCount", pElement, 0.0f);
        m_pDefence3Datas[18] = NCSVHelper.ReadOneTag("Defence3DefenceCount", pElement, 0.0f);
        m_pDefence3Datas[19] = NCSVHelper.ReadOneTag("Defence3BearDamage", pElement, 0.0f);

        // Unlike the other fields, the fallback here is not the current value. A missing tag
        // passes String.Empty to ToIs, and whatever ToIs returns replaces the existing array
        // reference.
        m_pTurnCounts = NCSVHelper.ReadOneTag("TurnCounts", pElement, String.Empty).ToIs(',');

        // Each HP value uses itself as the fallback, so absent tags leave the pre-load values in
        // place.
        m_fSumAttackHP = NCSVHelper.ReadOneTag("SumAttackHP", pElement, m_fSumAttackHP);
        m_fCurAttackHP = NCSVHelper.ReadOneTag("CurAttackHP", pElement, m_fCurAttackHP);
        m_fSumDefenceHP = NCSVHelper.ReadOneTag("SumDefenceHP", pElement, m_fSumDefenceHP);
        m_fCurDefenceHP = NCSVHelper.ReadOneTag("CurDefenceHP", pElement, m_fCurDefenceHP);

        // The field is boxed to Enum to select the enum overload of ReadOneTag, with the current
        // outcome as the fallback. The result is cast back to EBattleRes, which relies on the
        // stored value being convertible to that enum.
        m_eBattleRes = (EBattleRes)NCSVHelper.ReadOneTag("BattleRes", pElement, (Enum)m_eBattleRes);
    }
}
