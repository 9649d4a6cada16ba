/*
 * Sets up one level node on a chapter map. It works from the static map info for levelId, the
 * player's current level curid and the saved LevelData. Simple levels show only a monster sprite;
 * its sprite and collider depend on whether the node comes before, at or after the current level.
 * Fierce levels show a loaded icon, stars, gray shading, a boss marker and a daily count.
 * SetLevelData chooses the state and haveCountType, SetHaveCount turns that type into the count
 * label, and GetStarAnimation plays newly earned stars for the level recorded in package.oldLevel.
 * Clicks open the level info view, and drags report horizontal distance to the NTreeRoot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
public class NChapterLevelItem : MonoBehaviour
{
    /// <summary>
    /// A numeric string; a value that doesn't parse gives id 0 wherever TryParse reads it.
    /// </summary>
    public string levelId;
    public UISprite[] starSprites;
    public GameObject icon;
    public UISprite iconMonster;
    public UISprite kuang;
    public GameObject bossShow;

    private NEventShader grayShader;
    private UITexture iconTexture;
    /// <summary>
    /// The frame sprite name captured in Awake, so unlocked states can restore it after the gray
    /// frame has been set.
    /// </summary>
    string oldResName = "";

    public UILabel haveCount;


    NTreeRoot m_treeRoot;
    /// <summary>
    /// Set by SetLevelData; SetHaveCount reads self, and OnClick and SetHaveCount read selfPackage,
    /// so SetLevelData must run before them.
    /// </summary>
    NMapInfo self;
    NDataLevelPackage selfPackage;
    /// <summary>
    /// Reset on every SetLevelData. Only fierce levels set it to pass or no-pass, and IT_NONE
    /// leaves the count label as it is.
    /// </summary>
    ItemType haveCountType = ItemType.IT_NONE;
    

    Vector3 touchPos = Vector3.zero;

    NTreeRoot TreeRoot
    {
        get {
            // The parent search repeats on each access until an NTreeRoot is found, then the found
            // one is cached.
            if (m_treeRoot == null)
            {
                m_treeRoot = NGUITools.FindInParents<NTreeRoot>(this.gameObject);
            }
            return m_treeRoot;
        }
    }

    void Awake()
    {
        grayShader = icon.GetComponent<NEventShader>();
        iconTexture = icon.GetComponent<UITexture>();
        if (kuang)
        {
            oldResName = kuang.spriteName;
        }
    }

    public void OnClick()
    {
        NIntent intent = new NIntent();
        intent.Push("LevelInfoId", levelId);
        int id;
        int.TryParse(levelId, out id);
        // The data may be null for a level that has no saved entry; it is passed to UILevelInfo as
        // is.
        LevelData data = selfPackage.GetLevelData(id);
        intent.Push("NetLevelData", data);

        NContainerLobby.Instance.ReplaceView("UILevelInfo", intent);
        // Clears drag tracking so that a tap leaves no stale start position for the next drag.
        touchPos = Vector3.zero;
    }

    public void SetLevelData(LevelData data, int curid, NChapterItem item, LevelType type, bool istrace, NDataLevelPackage package)
    {
        int levelid;
        int.TryParse(levelId, out levelid);
        this.selfPackage = package;
        self = NGlobal.MapInfoList[levelid];
        this.haveCountType = ItemType.IT_NONE;
        NMapInfo currentdata = NGlobal.MapInfoList[curid];

        // A missing entry for this node hides the node; a missing entry for the current level only
        // stops the setup and leaves the node as it was.
        if (self == null)
        {
            Debug.LogError("SetLevelData Error! selfdata levelId : " + levelId);
            gameObject.SetActive(false);
            return;
        }
        if (currentdata == null)
        {
            Debug.LogError("SetLevelData Error! currentdata levelId : " + curid);
            return;
        }

        // Visibility is set by type first, and the state branches below then adjust the stars,
        // frame and marker.
        SetActiveByType(self.BossType);

        // The position relative to the current level is compared by chapter first, then by level
        // within the same chapter.
        if (self.BossType == BossType.BT_SIMPLE)
        {
            // An earlier chapter, or an earlier level in the same chapter, gets the same sprite
            // and no collider.
            if (self.chapter < currentdata.chapter)
            {
                iconMonster.spriteName = "c2bg73";
                gameObject.collider.enabled = false;
            }
            else if (self.chapter == currentdata.chapter)
            {
                if (self.level < currentdata.level)
                {
                    iconMonster.spriteName = "c2bg73";
                    gameObject.collider.enabled = false;
                }
                else if (self.level == currentdata.level)
                {
                    gameObject.collider.enabled = true;
                    iconMonster.spriteName = "c2bg73_1";
                    // When tracing, NChapterItem places the arrow on the traced node instead.
                    if (!istrace)
                    {
                        item.SetArrows(gameObject.transform.localPosition, self.BossType);
                    }
                }
                else
                {
                    // Later levels in the current chapter get a different sprite and can't be
                    // clicked; a later chapter only logs an error.
                    iconMonster.spriteName = "c2bg74";
                    gameObject.collider.enabled = false;
                }
            }
            else
            {
                Debug.LogError("SetLevelData error! bossType == BossType.BT_SIMPLE");
            }
        }
        else if (self.BossType == BossType.BT_FIERCE)
        {
            NMapInfo mapInfoData = NGlobal.MapInfoList[levelid];
            // A LevelRes containing 't' anywhere loads as a stuff icon with its first character
            // dropped, so 't12' loads '12'; any other name loads as a level icon.
            if (mapInfoData.LevelRes.Contains("t"))
            {
                string resname = mapInfoData.LevelRes.Remove(0, 1);
                iconTexture.mainTexture = NManagerGame.LoadStuffIcon(resname);
            }
            else
            {
                iconTexture.mainTexture = NManagerGame.LoadLevelIcon(mapInfoData.LevelRes);
            }
            // The icon is forced to 80 by 80 whatever the texture size.
            iconTexture.SetDimensions(80, 80);


            // In earlier chapters the saved star count shows without animation; for example, Star
            // 2 with three sprites shows the first two. The gray state and frame are not touched
            // here.
            if (self.chapter < currentdata.chapter)
            {
                for (int i = 0; i < starSprites.Length; i++)
                {
                    starSprites[i].gameObject.SetActive(false);
                    if (data != null && i < data.Star)
                    {
                        starSprites[i].gameObject.SetActive(true);
                    }
                }
                this.haveCountType = ItemType.IT_PASS;
                gameObject.collider.enabled = true;
                if (bossShow != null)
                {
                    bossShow.SetActive(false);
                }
            }
            else if (self.chapter == currentdata.chapter)
            {
                if (self.level < currentdata.level)
                {
                    // Earlier levels in this chapter go through GetStarAnimation, which animates
                    // only the level recorded as just played.
                    StartCoroutine(GetStarAnimation(data, package));
                    grayShader.IsGray = false;
                    if (kuang)
                    {
                        kuang.spriteName = oldResName;
                    }
                    this.haveCountType = ItemType.IT_PASS;
                    gameObject.collider.enabled = true;
                    if (bossShow != null)
                    {
                        bossShow.SetActive(false);
                    }
                }
                else if (self.level == currentdata.level)
                {
                    // The current level counts as passed once it has any star. Otherwise it stays
                    // clickable with no stars, shows the boss marker and may place the arrow.
                    if (data != null && data.Star > 0)
                    {
                        StartCoroutine(GetStarAnimation(data, package));
                        grayShader.IsGray = false;
                        if (kuang)
                        {
                            kuang.spriteName = oldResName;
                        }
                        this.haveCountType = ItemType.IT_PASS;
                        gameObject.collider.enabled = true;
                        if (bossShow != null)
                        {
                            bossShow.SetActive(false);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < starSprites.Length; i++)
                        {
                            starSprites[i].gameObject.SetActive(false);
                        }
                        if (!istrace)
                        {
                            item.SetArrows(gameObject.transform.localPosition, self.BossType);
                        }
                        grayShader.IsGray = false;
                        if (kuang)
                        {
                            kuang.spriteName = oldResName;
                        }
                        gameObject.collider.enabled = true;
                        this.haveCountType = ItemType.IT_NOPASS;
                        if (bossShow != null)
                        {
                            bossShow.SetActive(true);
                        }
                    }
                }
                else
                {
                    // Later levels are grayed, use the gray frame, show the boss marker and can't
                    // be clicked.
                    this.haveCountType = ItemType.IT_NOPASS;
                    for (int i = 0; i < starSprites.Length; i++)
                    {
                        starSprites[i].gameObject.SetActive(false);
                    }
                    if (bossShow != null)
                    {
                        bossShow.SetActive(true);
                    }
                    grayShader.IsGray = true;
                    if (kuang)
                    {
                        kuang.spriteName = "c2bg72h";
                    }
                    gameObject.collider.enabled = false;
                }
            }
            else
            {
                Debug.LogError("SetLevelData error! bossType == BossType.BT_FIERCE");
                if (bossShow != null)
                {
                    bossShow.SetActive(false);
                }
            }

            // Runs only for fierce levels, after haveCountType has been chosen.
            this.SetHaveCount();
        }
    }

    /// <summary>
    /// 设置每次精英关卡的次数
    /// </summary>
    public void SetHaveCount()
    {
        // Does nothing for simple levels or when no count label is assigned.
        if (haveCount != null && self.BossType == BossType.BT_FIERCE)
        {
            int levelid;
            int.TryParse(levelId, out levelid);
            switch (this.haveCountType)
            {
                case ItemType.IT_PASS:
                    // The label's parent is shown only for passed levels. If the data is missing,
                    // the parent still shows but the text is left as it was.
                    haveCount.parent.gameObject.SetActive(true);
                    LevelData data = selfPackage.GetLevelData(levelid);
                    if (data != null)
                    {
                        int dailyfreecount = data.DailyCount;//这个是服务器返回的
                        // For example, 3 free runs with DailyCount 1 shows "2/3".
                        int surpluscount = self.dailyFreeCount - dailyfreecount;//剩余的次数（客户端显示的部分）
                        //显示为（第几次/总次数）
                        haveCount.text = string.Format("{0}/{1}", surpluscount, self.dailyFreeCount);
                    }
                    break;
                case ItemType.IT_NOPASS:
                    haveCount.parent.gameObject.SetActive(false);
                    break;
            }
        }
    }

    IEnumerator GetStarAnimation(LevelData data, NDataLevelPackage package)
    {
        // A level without saved data shows no stars.
        if (data == null)
        {
            for (int i = 0; i < starSprites.Length; i++)
            {
                starSprites[i].gameObject.SetActive(false);
            }
            yield break;
        }
        int id ;
        int.TryParse(levelId,out id);
        // Only the level stored in package.oldLevel animates; any other level shows its saved
        // stars at full scale at once.
        if (id != package.oldLevel.levelid)
        {
            for (int i = 0; i < starSprites.Length; i++)
            {
                if (i < data.Star)
                {
                    starSprites[i].gameObject.SetActive(true);
                    starSprites[i].transform.localScale = new Vector3(1f, 1f, 1f);
                }
                else
                {
                    starSprites[i].gameObject.SetActive(false);
                }
            }
            yield break;
        }
        // Touch input is masked while the stars animate and unmasked after the last star.
        NGlobal.MGame.MaskTouchEvent(false);
        for (int i = 0; i < starSprites.Length; i++)
        {
            starSprites[i].gameObject.SetActive(false);
        }

        // Stars earned before show at once. After 0.35 seconds each new star plays
        // LevelGetStar{i}, with 0.15 seconds between stars; for example, old count 1 and Star 3
        // animates indices 1 and 2.
        for (int i = 0; i < starSprites.Length; i++)
        {
            if (i < package.oldLevel.starcount)
            {
                starSprites[i].gameObject.SetActive(true);
                starSprites[i].transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
        yield return new WaitForSeconds(0.35f);
        for (int i = 0; i < starSprites.Length; i++)
        {
            if (i >= package.oldLevel.starcount && i < data.Star)
            {
                starSprites[i].gameObject.SetActive(true);
                string name = string.Format("LevelGetStar{0}", i);
                starSprites[i].animation.Play(name);
                yield return new WaitForSeconds(0.15f);
            }
        }
        package.oldLevel.Reset();
        NGlobal.MGame.MaskTouchEvent(true);
    }

    /// <summary>
    /// Simple levels show only the monster sprite. Other types show the icon and all stars, which
    /// SetLevelData then trims to the earned count.
    /// </summary>
    void SetActiveByType(BossType type)
    {
        if (type == BossType.BT_SIMPLE)
        {
            iconMonster.gameObject.SetActive(true);
            for (int i = 0; i < starSprites.Length; i++)
            {
                starSprites[i].gameObject.SetActive(false);
            }
            icon.SetActive(false);
        }
        else
        {
            iconMonster.gameObject.SetActive(false);
            for (int i = 0; i < starSprites.Length; i++)
            {
                starSprites[i].gameObject.SetActive(true);
            }
            icon.SetActive(true);
        }
    }
    void OnDragStart()
    {
        // A zero touchPos marks that no drag is being tracked, so only the first drag start
        // records the touch position.
        if (touchPos == Vector3.zero)
            touchPos = Input.GetTouch(0).position;
    }

    void OnDragEnd()
    {
        //只有一个手指触发UI事件,若是多点触摸会错误判断
        UnityEngine.Vector3 endPos = UnityEngine.Vector3.zero;
        endPos = Input.GetTouch(0).position;

        if (TreeRoot != null)
        {
            // Positive when the finger moved left; for example, from x 500 to x 300 pushes 200.
            TreeRoot.Push("_mapMove", touchPos.x - endPos.x);
        }
        touchPos = Vector3.zero;
    }
    /// <summary>
    /// IT_PASS shows the daily count label, IT_NOPASS hides it, and IT_NONE leaves it untouched.
    /// </summary>
    enum ItemType
    {
        IT_NONE,
        IT_PASS,
        IT_NOPASS,
    }
}
