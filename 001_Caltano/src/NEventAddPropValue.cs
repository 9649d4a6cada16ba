/*
 * Builds the stat-gain lines that the base NEventAddValue shows one by one. Tree data carrying a
 * card id makes TreeData compare the card's current info with its old copy and add a "+value" line
 * for each stat that rose. An event on m_calActorKey carries a skill type, and the skill's bonus
 * text, split on '|', is passed to OpenEventData. Both paths append to the shared m_propertyUpList
 * and start PlayEventValue only when m_showing is false.
 */
using UnityEngine;
using System;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class NEventAddPropValue : NEventAddValue
{
    /// <summary>
    /// Old and new snapshots from the card package, refetched on every TreeData before the
    /// comparison.
    /// </summary>
    private OwnedCardInfo m_oldCardInfo;
    private OwnedCardInfo m_newCardInfo;
    public string m_calActorKey;
    public NActorHero m_actorHero;

    protected override void OnStart()
    {
        base.OnStart();
        // Added after base.OnStart has registered the open and close listeners.
        TreeRoot.AddListener(m_calActorKey, CalActor);
    }

    void CalActor(string eventKey, object data)
    {
        // The data goes through Convert.ToInt32 before the enum cast, so the sender may pass the
        // enum or its integer value.
        ESkillType m_skillType = (ESkillType)Convert.ToInt32(data);
        List<string> m_PropertyUpList = new List<string>();

        // The card id comes from the tree root's "_cardId" value, so it must be pushed before this
        // event fires.
        int _cardId = Convert.ToInt32(TreeRoot.Value("_cardId"));
        NHeroInfo m_heroInfo = NGlobal.HeroInfoList[_cardId];
        int m_skillId = m_heroInfo.SkillIdByType(m_skillType);
        NSkillInfo m_skillInfo = NGlobal.SkillInfoList[m_skillId];
        OwnedCardInfo m_OwnedCardInfo = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(_cardId);
        //技能加成的值

        int[] ints = NGlobal.MGame.SkillOutputInt(m_actorHero, m_OwnedCardInfo, m_skillType);
        string str = NManagerLanguage.TextByKeyAndIntValue(m_skillInfo.SkillAddTextId, ints);
        string[] subStrList = str.Split('|');

        for (int i = 0; i < subStrList.Length && i < ints.Length; i++)
        {
            m_PropertyUpList.Add(subStrList[i]);
        }

        // An empty result adds nothing and starts no coroutine.
        if (m_PropertyUpList.Count > 0)
        {
            OpenEventData(eventKey, m_PropertyUpList);
        }
    }

    protected override void TreeData(string eventKey, object data)
    {
        int cardId = Convert.ToInt32(data);
        m_newCardInfo = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(cardId);
        m_oldCardInfo = NGlobal.MGame.CardInfoPackage.GetOldOwnCardInfo(cardId);

        // CalPropertyValue appends to m_propertyUpList directly, so lines from earlier events not
        // yet shown stay ahead of these.
        CalPropertyValue();

        // If a coroutine is already running, it picks up the new lines, since it loops until the
        // list is empty.
        if (!m_showing)
        {
            StartCoroutine(PlayEventValue());
        }
    }

    private void CalPropertyValue()
    {
        // Two parallel lists of 17 entries in a fixed order, the base stat change and the offset
        // change for each stat; entry i uses language key 106 + i, so the order here must match
        // those keys.
        List<float> incrementValue = new List<float>();
        List<float> currentValue = new List<float>();
        currentValue.Add(m_newCardInfo.Str - m_oldCardInfo.Str);
        incrementValue.Add(m_newCardInfo.StrOffset - m_oldCardInfo.StrOffset);

        currentValue.Add(m_newCardInfo.Dex - m_oldCardInfo.Dex);
        incrementValue.Add(m_newCardInfo.DexOffset - m_oldCardInfo.DexOffset);

        currentValue.Add(m_newCardInfo.Int - m_oldCardInfo.Int);
        incrementValue.Add(m_newCardInfo.IntOffset - m_oldCardInfo.IntOffset);

        currentValue.Add(m_newCardInfo.Blood - m_oldCardInfo.Blood);
        incrementValue.Add(m_newCardInfo.BloodOffset - m_oldCardInfo.BloodOffset);

        currentValue.Add(m_newCardInfo.PhysicalAttack - m_oldCardInfo.PhysicalAttack);
        incrementValue.Add(m_newCardInfo.PhysicalAttackOffset - m_oldCardInfo.PhysicalAttackOffset);

        currentValue.Add(m_newCardInfo.MagicAttack - m_oldCardInfo.MagicAttack);
        incrementValue.Add(m_newCardInfo.MagicAttackOffset - m_oldCardInfo.MagicAttackOffset);

        currentValue.Add(m_newCardInfo.PhysicalDefence - m_oldCardInfo.PhysicalDefence);
        incrementValue.Add(m_newCardInfo.PhysicalDefenceOffset - m_oldCardInfo.PhysicalDefenceOffset);

        currentValue.Add(m_newCardInfo.MagicDefence - m_oldCardInfo.MagicDefence);
        incrementValue.Add(m_newCardInfo.MagicDefenceOffset - m_oldCardInfo.MagicDefenceOffset);

        currentValue.Add(m_newCardInfo.PhysicalCritical - m_oldCardInfo.PhysicalCritical);
        incrementValue.Add(m_newCardInfo.PhysicalCriticalOffset - m_oldCardInfo.PhysicalCriticalOffset);

        currentValue.Add(m_newCardInfo.MagicCritical - m_oldCardInfo.MagicCritical);
        incrementValue.Add(m_newCardInfo.MagicCriticaloffset - m_oldCardInfo.MagicCriticaloffset);

        currentValue.Add(m_newCardInfo.PhysicalPenetrate - m_oldCardInfo.PhysicalPenetrate);
        incrementValue.Add(m_newCardInfo.PhysicalPenetrateoffset - m_oldCardInfo.PhysicalPenetrateoffset);

        currentValue.Add(m_newCardInfo.MagicPenetrate - m_oldCardInfo.MagicPenetrate);
        incrementValue.Add(m_newCardInfo.MagicPenetrateOffset - m_oldCardInfo.MagicPenetrateOffset);

        currentValue.Add(m_newCardInfo.PhysicalStealLife - m_oldCardInfo.PhysicalStealLife);
        incrementValue.Add(m_newCardInfo.PhysicalStealLifeOffset - m_oldCardInfo.PhysicalStealLifeOffset);

        currentValue.Add(m_newCardInfo.MagicStealLife - m_oldCardInfo.MagicStealLife);
        incrementValue.Add(m_newCardInfo.MagicStealLifeOffset - m_oldCardInfo.MagicStealLifeOffset);

        currentValue.Add(m_newCardInfo.Speed - m_oldCardInfo.Speed);
        incrementValue.Add(m_newCardInfo.SpeedOffset - m_oldCardInfo.SpeedOffset);

        currentValue.Add(m_newCardInfo.RecoverBlood - m_oldCardInfo.RecoverBlood);
        incrementValue.Add(m_newCardInfo.RecoverBloodOffset - m_oldCardInfo.RecoverBloodOffset);

        currentValue.Add(m_newCardInfo.RecoverAnger - m_oldCardInfo.RecoverAnger);
        incrementValue.Add(m_newCardInfo.RecoverAngerOffset - m_oldCardInfo.RecoverAngerOffset);

        int langStartId = 106;
        for (int i = 0; i < currentValue.Count; i++)
        {
            // Base and offset change are summed and rounded to two decimals, and only positive
            // results give a line, e.g. Str +3 with offset +0.5 becomes key 106's text followed by
            // " +3.5".
            float tempValue = currentValue[i] + incrementValue[i];
            tempValue = (float)Math.Round(tempValue, 2);
            if (tempValue > float.Epsilon)
            {
                string str = NManagerLanguage.TextByKeyAndValue(i + langStartId);
                str = string.Format("{0} +{1:0.0}", str, tempValue);
                m_propertyUpList.Add(str);
            }
        }
    }
}
