/*
 * Snapshot of one actor's ID, HP, local position, local rotation and skill cooldowns, converted to
 * and from a '?'-separated string. The actor constructor reads the fields; the string constructor
 * parses them through the DataString setter and writes them onto the first actor in the current
 * group with the same non-empty instance ID, then calls that actor's EndSync.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// 角色同步助手
/// </summary>
public sealed class NSyncActor
{
    // Actor实例ID
    public string InstanceID;
    // Actor当前HP
    public float HP;
    // Actor当前位置
    public Vector3 Pos;
    // Actor当前朝向
    public Quaternion Quat;
    // Actor当前技能CD列表
    public float[] CurCDs;

    public NSyncActor(NActor pActor)
    {
        InstanceID = pActor.InstanceID;
        HP = pActor.HP;
        Pos = pActor.transform.localPosition;
        Quat = pActor.transform.localRotation;
        CurCDs = pActor.CurCDs;
    }
    public NSyncActor(string sData)
    {
        DataString = sData;
        foreach (NActor pActor in NGlobal.MPhase.ActorGroup.ActorList)
        {
            if (string.IsNullOrEmpty(pActor.InstanceID))
                continue;
            if (pActor.InstanceID.Equals(InstanceID))
            {
                pActor.HP = HP;
                pActor.transform.localPosition = Pos;
                pActor.transform.localRotation = Quat;
                pActor.CurCDs = CurCDs;
                pActor.EndSync();
                break;
            }
        }
    }

    /// <summary>
    /// 数据变字符串
    /// </summary>
    public string DataString
    {
        get
        {
            string sData = string.Format("{0}?{1}?{2}?{3}?{4}",
                InstanceID, HP, NExtension.ToS(Pos), NExtension.ToS(Quat), NExtension.ToS(CurCDs));
            return sData;
        }
        private set
        {
            // Expects at least five parts, in the getter's order of ID, HP, position, rotation and
            // cooldowns; fewer parts or a bad number make parsing throw.
            string[] sDataPart = value.Split('?');
            InstanceID = sDataPart[0];
            HP = float.Parse(sDataPart[1]);
            Pos = NExtension.ToV3(sDataPart[2]);
            Quat = NExtension.ToQ4(sDataPart[3]);
            // An empty cooldown part gives an empty array instead of parsing an empty string.
            if (string.IsNullOrEmpty(sDataPart[4]))
            {
                CurCDs = new float[0];
            }
            else
            {
                CurCDs = sDataPart[4].Split(',').Select(f => { return float.Parse(f); }).ToArray();
            }
        }
    }

    /// <summary>
    /// 发送结束信号
    /// </summary>
    public void EndSync()
    {
    }
}
