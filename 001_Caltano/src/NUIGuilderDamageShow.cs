/*
 * Positions the guild damage display, passes lists of player names and damage values on together
 * as one NIntent, and fills the top-rank slots from a ranking list. ShowRank needs m_rankLabels to
 * be at least as long as m_rankObjs.
 */
using UnityEngine;
using System;
using com.norbelio.common.proto.client;
using System.Collections.Generic;


public class NUIGuilderDamageShow : NViewBase
{

    public GameObject m_groupObj;//界面父容器
    public GameObject[] m_rankObjs;//伤害数字对应的底图
    public UILabel[] m_rankLabels;//伤害输出的TOP3label

    public GameObject m_Group;//用来显示伤害数字的父容器
    //初始化伤害数字的位置
    public void InitGroupPos(Vector3 pos)
    {
        m_groupObj.transform.position = pos;
    }

    //接收所有伤害数据，进入坐标显示界面
    public void ShowDamage(List<string> names, List<int> damages)
    {
        NIntent damageList = new NIntent();
        damageList.Push("names", names);
        damageList.Push("damages", damages);

        Push("_GuildDamageShow", damageList);
    }

    //同步数据显示排名
    public void ShowRank(List<GuildPvePlayerDamage> ranklist)
    {
        // The loop runs over every rank slot, not over the list: with two entries and three slots,
        // slot 2 is hidden and its label emptied.
        for(int i = 0;i < m_rankObjs.Length; ++i)
        {
            if(i < ranklist.Count)
            {
                m_rankObjs[i].SetActive(true);
                // The damage value is wrapped in an NGUI color tag, so only the number is tinted.
                m_rankLabels[i].text = string.Format("{0} [ffe65e]{1}[-]",ranklist[i].Playername, ranklist[i].Playerdamage);
            }
            else
            {
                m_rankObjs[i].SetActive(false);
                m_rankLabels[i].text = string.Empty;
            }
        }
    }

}
