/*
 * Lookup helpers for hero, monster and owned-card data. Hero and monster infos come from NGlobal's
 * lists by ID, and owned cards go through the current game's card package. A null lookup is logged
 * as an error before null is returned.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public sealed class NManagerActor {
    /// <summary>
    /// Read through NGlobal.MGame on every access rather than cached, so it always reflects
    /// whatever MGame currently holds.
    /// </summary>
    public NDataCardPackage CardInfoPackage {
        get {
            return NGlobal.MGame.CardInfoPackage; 
        }
    }

    public NHeroInfo GetHeroInfo(int iID) {
        NHeroInfo pInfo = NGlobal.HeroInfoList[iID];
        if (pInfo != null)
            return pInfo;

        NDebug.LogError("Can not find {0} in HeroInfoList!", iID);
        return null;
    }

    public NMonsterInfo GetMonsterInfo(int iID) {
        NMonsterInfo pInfo = NGlobal.MonsterInfoList[iID];
        if (pInfo != null)
            return pInfo;

        NDebug.LogError("Can not find {0} in MonsterInfoList!", iID);
        return null;
    }

    public OwnedCardInfo GetOwnedCardInfo(int iID) {
        OwnedCardInfo pInfo = CardInfoPackage.GetOwnedCardInfo(iID);
        if (pInfo != null)
            return pInfo;

        NDebug.LogError("Can not find {0} in NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo!", iID);
        return null;
    }

    /// <summary>
    /// Applies each card in list order, with the same true flag as ReplaceOwnedCardInfo.
    /// </summary>
    public void ReplaceOwnedCardInfoList(List<OwnedCardInfo> list) {
        for (int i = 0; i < list.Count; ++i) {
            CardInfoPackage.ReplaceOwnedCardInfo(list[i], true);
        }
    }

    public void ReplaceOwnedCardInfo(OwnedCardInfo info) {
        CardInfoPackage.ReplaceOwnedCardInfo(info, true);
    }

}
