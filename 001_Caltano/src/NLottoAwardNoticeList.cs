/*
 * Holds award notice rows read under the "ROW" tag and finds a row's parsed award list by lottery
 * type.
 */
using System;
using System.Collections;

public class NLottoAwardNoticeList:NData<NLottoAwardNotice>
{
    /// <summary>
    /// Returns the first matching row's list, or null when no row has that type, so callers must
    /// check for null.
    /// </summary>
    public ArrayList GetShowLottoAwardsByType(int lottoType)
    {
        for (int i = 0; i < ElementList.Count; i++)
        {
            NLottoAwardNotice item = ElementList[i];
            if (item.lotto_type.Equals(lottoType))
            {
                return item.AwardList;
            }
        }

        return null;
    }

    [NoToLuaAttribute]
    public override string GetFileName()
    {
        return string.Empty;
    }

    [NoToLuaAttribute]
    public override string GetElementTagName()
    { 
        return "ROW";
    }

    [NoToLuaAttribute]
    public override void Load(string sStr)
    { 
        m_bID = true;
        base.Load(sStr);
    }
}
