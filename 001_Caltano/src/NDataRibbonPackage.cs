/*
 * Holds the discount gift package data and the separate CHUSHOU hero package data. SetData unpacks
 * a ShowPackagePushResponse into parallel per-page lists that all share one index: end time,
 * product id, value percent, title and description keys, image, paying flag and reward list. The
 * index-based getters read those lists and return a default value when the index is past the end.
 * The CHUSHOU fields are filled only by SetShowHeroPackageResponse or testMok. IsRibbonActive and
 * IsHeroRibbonActive combine this data with the function-open table to decide whether each entry
 * icon shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

/// <summary>
/// 折扣礼包数据及逻辑
/// </summary>
public class NDataRibbonPackage : NDataPackage
{    
    /// <summary>
    /// type    0为普通70级  1为70级  2为80级
    /// true    是购买了类型限制的第一个礼包
    /// </summary>
    private int m_openIndex = 0;
    /// <summary>
    /// Set in SetData when any pushed item has PackagePushType 3. It is reset to false at the start
    /// of every SetData call.
    /// </summary>
    private bool m_isFirstPackage;
    /// <summary>
    /// Only stored here, through CurTypeIndex; nothing in this class reads it.
    /// </summary>
    private int m_curTypeIndex;
    /// <summary>
    /// Number of pushed pages. SetData sets it to the item count, and IsRibbonActive loops up to
    /// it.
    /// </summary>
    private int m_maxPage;
    /// <summary>
    /// End time of the CHUSHOU package. IsHeroRibbonActive treats any value above 0 as active.
    /// </summary>
    private int m_heroEndTime;

    /// <summary>
    /// The lists from here to m_isPaying are parallel. Entry i in each one comes from the i-th
    /// PackagePushItem of the last SetData call.
    /// </summary>
    private List<int> m_endTime = new List<int>();
    private List<string> m_productId = new List<string>();
    private List<int> m_superValuePercent = new List<int>();
    private List<string> m_titleKey = new List<string>();
    private List<string> m_desKey = new List<string>();
    private List<string> m_res = new List<string>();
    private List<bool> m_isPaying = new List<bool>();
    /// <summary>
    /// Keyed by page index 0..n-1, so its keys line up with the indexes of the parallel lists.
    /// </summary>
    private Dictionary<int, ArrayList> packageRewardsList = new Dictionary<int, ArrayList>();
    /// <summary>
    /// Holds HeroPackageItem objects as plain objects. GetHeroPackageRewards casts them back.
    /// </summary>
    private ArrayList m_heroItemList = new ArrayList();
    private string m_heroTitleKey = string.Empty;
    private string m_descriptionKey = string.Empty;
    private string m_heroRes = string.Empty;

    public NDataRibbonPackage() : base()
    {
    }   

    #region implementation of NDataBase

    protected override void RequestData()
    {
        base.RequestData();
    }

    [NoToLua]
    public override void ClearData()
    {
        base.ClearData();
    }

    [NoToLua]
    public override void SetData(System.Object pData)
    {
        // The cast gives null for any other type. The code that follows reads data without
        // checking, so callers must pass a ShowPackagePushResponse.
        ShowPackagePushResponse data = pData as ShowPackagePushResponse;
        // Every list is cleared before refilling, so a new push fully replaces the old pages
        // instead of adding to them.
        m_endTime.Clear();
        m_productId.Clear();
        m_superValuePercent.Clear();
        m_titleKey.Clear();
        m_desKey.Clear();
        m_res.Clear();
        m_isPaying.Clear();
        packageRewardsList.Clear();
        m_isFirstPackage = false;
        // MaxPage always matches the rebuilt list lengths after this call.
        m_maxPage = data.PackagePushItemsCount;
        for (int i = 0; i < data.PackagePushItemsCount; ++i)
        {
            PackagePushItem item = data.GetPackagePushItems(i);
            //查询礼包里是否有庆功礼包
            if (item.PackagePushType.Equals(3))
            {
                m_isFirstPackage = true;
            }
            // An end time is kept only while it is still ahead of server time. Otherwise 0 is
            // stored. Example: EndTime 1000 with ServerTime 900 keeps 1000, and ServerTime 1000
            // stores 0. IsRibbonActive relies on this 0.
            int endTime = item.EndTime - NGlobal.MGame.ServerTime() > 0 ? item.EndTime : 0;
            m_endTime.Add(endTime);
            string curProductId = item.ProductId;
            m_productId.Add(curProductId);
            int superValuePercent = item.SuperValuePercent;
            m_superValuePercent.Add(superValuePercent);
            string titleKey = item.TitleKey;
            m_titleKey.Add(titleKey);
            string desKey = item.DescriptionKey;
            m_desKey.Add(desKey);
            // Fallback image name, used when the item has no Res or an empty one.
            string curRes = "xms";
            if (item.HasRes && item.Res != string.Empty)
            {
                curRes = item.Res;            
            }    
            m_res.Add(curRes);
            bool isPaying = item.IsPaying;
            m_isPaying.Add(isPaying);
            // Each extra item is copied into an NRewardItemData: its award type, its stuff count
            // as AwardCount and its stuff id as AwardId.
            ArrayList rewardsArrayList = new ArrayList();
            for (int j = 0; j < item.ExtraItemsCount; j++)
            {
                NRewardItemData rewardItemData = new NRewardItemData();
                rewardItemData.AwardType = item.GetExtraItems(j).AwardType;
                rewardItemData.AwardCount = item.GetExtraItems(j).StuffItemCount;
                rewardItemData.AwardId = item.GetExtraItems(j).StuffItemId;
                rewardsArrayList.Add(rewardItemData);
            }
            // Dictionary.Add is safe here because the dictionary was cleared above and i is unique
            // inside the loop.
            packageRewardsList.Add(i, rewardsArrayList);
        }
        // The base call runs last, so the lists are already filled when the base class handles the
        // data.
        base.SetData(pData);
    }
    #endregion

    /// <summary>
    /// This getter and the ones below check only the upper bound. An index at or past the count
    /// gives the default (0, empty string or false), and the index must not be negative.
    /// </summary>
    public int GetCurEndTime(int index)
    {
        if (m_endTime.Count > index)
        {
            return m_endTime[index];
        }
        return 0;
    }

    /// <summary>
    /// 获取产品ID
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public string GetProductId(int index)
    {
        if (m_productId.Count > index)
        {
            return m_productId[index];
        }
        return string.Empty;
    }

    /// <summary>
    /// Exposes the live list. Setting it replaces the list, but it does not update the other
    /// parallel lists or MaxPage.
    /// </summary>
    [NoToLua]
    public List<string> productId
    {
        get { return m_productId; }
        set { m_productId = value; }
    }
    /// <summary>
    /// 购买礼包显示效果购买百分比
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public int GetSuperValuePercent(int index)
    {
        if (m_superValuePercent.Count > index)
        {
            return m_superValuePercent[index];
        }
        return 0;
    }
    [NoToLua]
    public List<int> superValuePercent
    {
        get { return m_superValuePercent; }
        set { m_superValuePercent = value; }
    }

    /// <summary>
    /// type    0为普通70级  1为70级  2为80级
    /// </summary>
    public int openIndex
    {
        get { return m_openIndex; }
        set { m_openIndex = value; }
    }
    /// <summary>
    /// 获取标题Key
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public string GetTitleKey(int index)
    {
        if (m_titleKey.Count > index)
        {
            return m_titleKey[index];
        }
        return string.Empty;
    }
    /// <summary>
    /// 获取描述Key
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public string GetDesKey(int index)
    {
        if (m_desKey.Count > index)
        {
            return m_desKey[index];
        }
        return string.Empty;
    }
    /// <summary>
    /// 获取图片
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public string GetRes(int index)
    {
        if (m_res.Count > index)
        {
            return m_res[index];
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns false for an index past the end, the same as for a page that is not being paid.
    /// </summary>
    public bool GetIsPaying(int index)
    {
        if (m_isPaying.Count > index)
        {
            return m_isPaying[index];
        }
        else
        {
            return false;
        }
    }

    [NoToLua]
    public List<bool> IsPaying
    {
        get { return m_isPaying; }
        set { m_isPaying = value; }
    }

    public bool IsFirstPackage
    {
        get { return m_isFirstPackage; }
        set { m_isFirstPackage = value; }
    }

    /// <summary>
    /// An unknown index gets a new empty list, so writing to that result never changes the stored
    /// rewards.
    /// </summary>
    public ArrayList GetRewardList(int index)
    {
        if (packageRewardsList.ContainsKey(index))
        {
            return packageRewardsList[index];
        }
        return new ArrayList();
    }

    public int CurTypeIndex
    {
        get { return m_curTypeIndex; }
        set { m_curTypeIndex = value; }
    }

    /// <summary>
    /// The setter can make MaxPage differ from the list lengths. IsRibbonActive indexes the lists
    /// up to MaxPage without a bounds check.
    /// </summary>
    public int MaxPage
    {
        get { return m_maxPage; }
        set { m_maxPage = value; }
    }

    /// <summary>
    /// 折扣礼包图标是否显示
    /// </summary>
    /// <returns></returns>
    public bool IsRibbonActive()
    {
        // Returns true on the first page that still has time left, has a non-empty product id, and
        // only while the Ribbon function is open.
        for (int i = 0; i < MaxPage ; i++)
        {
            if (m_endTime[i] > 0 && NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.Ribbon) && m_productId[i] != string.Empty)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 获取对应礼包的金额
    /// </summary>
    /// <returns></returns>
    public float GetRmb(int index)
    {
        // No bounds check here: index must be a valid page, and the price comes from the global
        // product table by product id.
        float rmb = NGlobal.ProductList.GetRibbonProductRmbByProductId(m_productId[index]);
        return rmb;
    }

    #region CHUSHOU礼包

    /// <summary>
    /// Fills the CHUSHOU fields with fixed values. It needs at least one entry in m_endTime and at
    /// least five entries in list.
    /// </summary>
    [NoToLua]
    public void testMok(IList<CommonItem> list)
    {
        // Takes its end time from the first discount page, so IsHeroRibbonActive follows that
        // page's remaining time.
        m_heroEndTime = m_endTime[0];
        m_heroTitleKey = "XYLB";
        m_heroRes = "xms";
        m_descriptionKey = "[ffd86a]提高友军15%+{1}点法术强度\n[ffd86a]单次攻击对敌军造成{0}点魔法伤害";
        List<HeroPackageItem> testheroItem = new List<HeroPackageItem>();
        // Builds three items with ids 1..3, product ids "16".."18", value percents 300, 302, 304
        // and buy limits 1..3.
        for (int i = 0; i < 3; i++)
        {
            HeroPackageItem.Builder heroItem = HeroPackageItem.CreateBuilder();
            heroItem.ProductId = (16 + i).ToString();
            heroItem.Id = i + 1;
            heroItem.SuperValuePercent = 300 + i * 2;
            heroItem.CanBuyCount = 1 + i;
            heroItem.BoughtCount = 0;
            heroItem.IsPaying = false;
            // Each item gets copies of the first five entries of list as its extra items.
            for (int j = 0; j < 5; j++)
            {
                CommonItem.Builder commonItem = CommonItem.CreateBuilder();
                commonItem.AwardType = list[j].AwardType;
                commonItem.StuffItemId = list[j].StuffItemId;
                commonItem.StuffItemCount = list[j].StuffItemCount;
                heroItem.AddExtraItems(commonItem.BuildPartial());
            }
            // Items are added without clearing first, so calling this more than once keeps the
            // items from earlier calls.
            m_heroItemList.Add(heroItem.BuildPartial());
        }
        // Broadcasts the new visibility and then asks Lua to refresh the button timer, so the UI
        // reacts right after the data changes.
        NForestRoot.Broadcast("_isHeroRibbonShow", IsHeroRibbonActive());
		LuaScriptMgr.Instance.CallLuaFunction("ShowHeroRibbonBtnTime");
    }

    /// <summary>
    /// Replaces all CHUSHOU data from the server response. It does not broadcast, so callers must
    /// refresh any views themselves.
    /// </summary>
    public void SetShowHeroPackageResponse(ShowHeroPackageResponse response)
    {
        m_heroItemList.Clear();
        // Unlike SetData, the end time is stored as sent and is not compared with server time.
        m_heroEndTime = response.EndTime;
        m_heroTitleKey = response.TitleKey;
        m_heroRes = response.Res;
        m_descriptionKey = response.DescriptionKey;
        for (int i = 0; i < response.HeroPackagesCount; i++)
        {
            m_heroItemList.Add(response.GetHeroPackages(i));
        }
    }

    /// <summary>
    /// CHUSHOU礼包物品
    /// </summary>
    public ArrayList HeroItemList
    {
        get { return m_heroItemList; }
        set { m_heroItemList = value; }
    }

    public int HeroEndTime
    {
        get { return m_heroEndTime; }
        set { m_heroEndTime = value; }
    }

    public string HeroTitleKey
    {
        get { return m_heroTitleKey; }
        set { m_heroTitleKey = value; }
    }

    public string DescriptionKey
    {
        get { return m_descriptionKey; }
        set { m_descriptionKey = value; }
    }

    public string HeroRes
    {
        get { return m_heroRes; }
        set { m_heroRes = value; }
    }

    /// <summary>
    /// Collects the extra items of every HeroPackageItem whose Id equals id, in list order. If two
    /// items share an id, their rewards are joined; if none match, the list is empty.
    /// </summary>
    public ArrayList GetHeroPackageRewards(int id)
    {
        ArrayList rewardsArrayList = new ArrayList();
        for (int i = 0; i < HeroItemList.Count ; i++)
        {
            HeroPackageItem item = HeroItemList[i] as HeroPackageItem;
            if (item.Id.Equals(id))
            {
                for (int j = 0; j < item.ExtraItemsCount; j++)
                {
                    NRewardItemData rewardItemData = new NRewardItemData();
                    rewardItemData.AwardType = item.GetExtraItems(j).AwardType;
                    rewardItemData.AwardCount = item.GetExtraItems(j).StuffItemCount;
                    rewardItemData.AwardId = item.GetExtraItems(j).StuffItemId;
                    rewardsArrayList.Add(rewardItemData);
                }
            }
        
        }
        return rewardsArrayList;
    }

    /// <summary>
    /// CHUSHOU礼包是否显示
    /// </summary>
    /// <returns></returns>
    public bool IsHeroRibbonActive()
    {
        // Visible only while the end time is positive and the HeroRibbon function is open.
        if (m_heroEndTime > 0 && NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.HeroRibbon))
        {
            return true;
        }
        return false;
    }
    
    #endregion
}
