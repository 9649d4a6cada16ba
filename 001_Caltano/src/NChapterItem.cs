/*
 * Sets up one chapter page of level nodes and reward boxes. EventCreate fetches the level package
 * for the level type and gives each active node with a non-empty level id its level data, which
 * lets simple and current nodes place the arrow through SetArrows. It then refreshes every box.
 * When tracing, the node whose id equals traceid gets the arrow instead, scaled by its boss type.
 * The two Reset methods redo box and count updates on a later visit and rely on the levelpackage
 * stored by EventCreate.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
public class NChapterItem : MonoBehaviour
{
    public GameObject arrows;
    public NChapterLevelItem[] levelItems;
    public NChapterItemBox[] boxItems;

    [HideInInspector]
    public int chapterIndex = -1;
    TweenScale scale;
    UISprite arrowSprite;
    NDataLevelPackage levelpackage;
    public void EventCreate(int levelid, bool istrace, int traceid, LevelType leveltype)
    {
        // pos stays -1 unless tracing finds a matching node; if several match, the last one wins.
        int pos = -1;
        BossType type = BossType.BT_SIMPLE;
        levelpackage = NGlobal.MGame.LevelDataPackageByType((int)leveltype);
        for (int i = 0; i < levelItems.Length; i++)
        {
            if (levelItems[i].levelId == string.Empty || levelItems[i].gameObject.activeSelf == false)
                continue;
            int id;
            // A non-numeric levelId gives id 0.
            int.TryParse(levelItems[i].levelId, out id);
            LevelData leveldata = levelpackage.GetLevelData(id);
            levelItems[i].SetLevelData(leveldata, levelid, this, leveltype, istrace, levelpackage);
            if (istrace)
            {
                int checkbossid = 0;
                int.TryParse(levelItems[i].levelId, out checkbossid);
                if (checkbossid == traceid)
                {
                    NMapInfo mapInfo = NGlobal.MapInfoList[checkbossid];
                    pos = i;
                    type = mapInfo.BossType;
                }
            }
        }

        for(int j = 0; j < boxItems.Length; j++)
        {
           boxItems[j].CheckBoxState(levelpackage);
        }
        if (pos != -1)
        {
            // Only tracing places the arrow here; otherwise nodes do it themselves inside
            // SetLevelData.
            SetArrows(levelItems[pos].gameObject.transform.localPosition, type);
        }
    }

    /// <summary>
    /// 对于再次经过章节界面，箱子的动画不同步的问题
    /// </summary>
    public void ResetBoxAnimation()
    {
        for (int j = 0; j < boxItems.Length; j++)
        {
            boxItems[j].CheckBoxState(levelpackage);
        }
    }

    /// <summary>
    /// 对于再次经过章节界面,关卡的次数没有刷新问题
    /// </summary>
    public void ResetLevelChapter()
    {
        for (int i = 0; i < levelItems.Length; i++)
        {
            levelItems[i].SetHaveCount();
        }
    }

    public void SetArrows(Vector3 pos, BossType type)
    {
        arrows.SetActive(true);
        // The tween and sprite are looked up on first use and cached for later calls.
        if (scale == null)
        {
            scale = arrows.GetComponent<TweenScale>();
        }
        if (arrowSprite == null)
        {
            arrowSprite = arrows.GetComponent<UISprite>();
        }
        // Simple bosses pulse between scale 0.7 and 0.75 and others between 1 and 1.1, each over
        // half a second.
        if (type == BossType.BT_SIMPLE)
        {
            scale.from = new Vector3(0.7f, 0.7f, 0.7f);
            scale.to = new Vector3(0.75f, 0.75f, 0.75f);
        }
        else
        {
            scale.from = new Vector3(1, 1, 1);
            scale.to = new Vector3(1.1f, 1.1f, 1.1f);
        }
        scale.duration = 0.5f;
        // Only x and y of the node's position are used, so the arrow sits at z 0.
        arrows.transform.localPosition = new Vector3(pos.x, pos.y, 0);
    }

    /// <summary>
    /// Editor context menu helper that sets every node's box collider to 100 by 100.
    /// </summary>
    [ContextMenu("Execute")]
    public void ColliderExecute()
    {
        for (int i = 0; i < levelItems.Length; i++)
        {
            UnityEngine.BoxCollider collider = levelItems[i].collider as UnityEngine.BoxCollider;
            collider.size = new Vector3(100, 100, 0);
        }
    }
}
