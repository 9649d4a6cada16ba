/*
 * Handles one chapter reward box whose look and click depend on the saved level data for
 * m_levelID. CheckBoxState chooses one of three states. If the level was already rewarded, the
 * collider is off and no animation plays. If the level has stars, the box is claimable and its
 * animation plays. Otherwise the box is not claimable, which is also the state when no data
 * exists. Clicking a box that isn't claimable previews its awards in an overlay. Clicking a
 * claimable box requests the reward, marks the level as rewarded and shows the rewards. Player,
 * card and stuff updates are applied only when that reward popup's callback runs. Drags report
 * horizontal distance to the enclosing NTreeRoot.
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;
public class NChapterItemBox : MonoBehaviour
{

    public int m_levelID;
    public UISprite m_boxSprite;
    /// <summary>
    /// True only when the box can be claimed now; it picks the branch OnClick takes.
    /// </summary>
    private bool m_passlevel;
    LevelData levelData;
    private NDataLevelPackage levelPackage;
    NTreeRoot m_treeRoot;
    Vector3 touchPos = Vector3.zero;

    public void CheckBoxState(NDataLevelPackage levelpackage)
    {
        this.levelPackage = levelpackage;
        this.levelData = levelPackage.GetLevelData(m_levelID);
        if (this.levelData != null)
        {
            if (levelData.RewardedChapter)
            {
                // With the collider off, NGUI sends no clicks, so a rewarded box can't be claimed
                // twice.
                this.gameObject.collider.enabled = false;
                m_boxSprite.spriteName = "c3bg127";
                m_passlevel = false;
                animation.Stop();
                return;
            }
            else if (levelData.Star > 0)
            {
                this.gameObject.collider.enabled = true;
                m_boxSprite.spriteName = "c3bg126";
                m_passlevel = true;
                animation.Play("ItemBoxAnim01");
            }
            else
            {
                this.gameObject.collider.enabled = true;
                m_boxSprite.spriteName = "c3bg126";
                m_passlevel = false;
                animation.Stop();
            }
        }
        else
        {
            this.gameObject.collider.enabled = true;
            m_boxSprite.spriteName = "c3bg126";
            m_passlevel = false;
            animation.Stop();
        }
    }



    void OnClick()
    {
        if (!m_passlevel)
        {
            // Without award data for this level, the click does nothing.
            NSysChapterAward sysChapterAwardData = NGlobal.SysChapterAward.GetAwardByLevelID(m_levelID);
            if (sysChapterAwardData != null)
            {
                NIntent intent = new NIntent();
                System.Collections.ArrayList awardlist = new System.Collections.ArrayList();
                for (int i = 0; i < sysChapterAwardData.awardItemList.Count; i++)
                {
                    awardlist.Add(sysChapterAwardData.awardItemList[i]);
                }
                intent.Push("_pvebox", awardlist);
                intent.Push("_pveboxLevelID", this.m_levelID);
                NContainerLobby.Instance.OverLayerView("UILuaLevelMapBoxShow", intent);
            }
        }
        else
        {
            NSysChapterAward sysChapterAwardData = NGlobal.SysChapterAward.GetAwardByLevelID(m_levelID);
            // Local state changes only inside the server callback; result carries the new player
            // info and owned cards and stuff.
            NRequest.RequestRewardChapterAward(this.m_levelID, (result) =>
            {
                this.gameObject.collider.enabled = false;
                m_passlevel = false;
                animation.Stop();
                // LevelData is rebuilt through its builder with RewardedChapter set and replaced
                // in the package, so a later CheckBoxState shows this box as rewarded.
                LevelData data = levelData.ToBuilder().SetRewardedChapter(true).Build();
                levelPackage.ReplaceLevelData(data);
                ArrayList awardlist = new ArrayList();
                for (int i = 0; i < sysChapterAwardData.awardItemList.Count; i++){
                    awardlist.Add(sysChapterAwardData.awardItemList[i]);
                }
                NContainerLobby.Instance.OpenRewardInfo(awardlist, ERewardTip.Box, ()=>
                {
                    this.m_boxSprite.spriteName = "c3bg127";
                    this.m_boxSprite.transform.localPosition = Vector3.zero;
                    this.m_boxSprite.transform.localScale = Vector3.one;

                    NGlobal.MGame.playerInfo = result.Res.PlayerInfo;
                    for (int i = 0; i < result.Res.OwnedCardInfoCount; i++)
                    {
                        // Each received card replaces its owned entry and is then removed from the
                        // wanted list by actor id.
                        NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(result.Res.OwnedCardInfoList[i],true);

                        //从待获得列表移除
                        NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo(result.Res.OwnedCardInfoList[i].ActorId);
                    }

                    for (int i = 0; i < result.Res.OwnedStuffInfoCount; i++)
                    {
                        NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(result.Res.OwnedStuffInfoList[i]);
                    }
                    animation.Stop();

                }, 2);
            });
        }
    }



    NTreeRoot TreeRoot
    {
        get
        {
            if (m_treeRoot == null)
            {
                // The parent search runs on each access until an NTreeRoot is found; after that,
                // the found one is reused.
                m_treeRoot = NGUITools.FindInParents<NTreeRoot>(this.gameObject);
            }
            return m_treeRoot;
        }
    }

    void OnDragStart()
    {
        // A zero touchPos means no drag is being tracked, so only the first drag start records the
        // touch position.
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

}
