/*
 * Creates in-battle UI items from prefabs under their group objects and pools the flying gold
 * trails. Gold, hit number, monster speech and skill items are instantiated fresh on each call.
 * Trail items live in a queue: MoveTrailGoldItem takes one, flies it to a target, and on arrival
 * returns it to the queue and adds the gold as a drop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NUIGameUIPanel : NViewBase
{
    public GameObject goldObj;
    public GameObject goldObjGroup;
    public GameObject trailGoldObj;
    public GameObject trailGoldObjGroup;
    public GameObject hitNumObj;
    public GameObject hitNumObjGroup;
    public GameObject montserSpeakObj;
    public GameObject monsterSpeakObjGroup;
    public GameObject skillObj;
    public GameObject skillObjGroup;


    /// <summary>
    /// Idle trail items. An item is out of the queue while flying and comes back when its move
    /// finishes.
    /// </summary>
    private Queue<NTweenPosControl> listTweenPosItems = new Queue<NTweenPosControl>();

    public NGoldItem CreateGoldItem()
    {
        // Setting the parent keeps the world position, so only the scale is reset to one; the item
        // is returned inactive.
        GameObject obj = (GameObject)Object.Instantiate(goldObj);
        NGoldItem goldCtrl = obj.GetComponent<NGoldItem>();
        goldCtrl.transform.parent = goldObjGroup.transform;
        goldCtrl.transform.localScale = Vector3.one;
        obj.SetActive(false);

        return goldCtrl;
    }

    public void CreateTrailGoldItem(int count)
    {
        for (int i = 0; i < count; ++i)
        {
            GameObject obj = (GameObject)Object.Instantiate(trailGoldObj);
            NTweenPosControl goldTrailCtrl = obj.GetComponent<NTweenPosControl>();
            goldTrailCtrl.transform.parent = trailGoldObjGroup.transform;
            goldTrailCtrl.transform.localScale = Vector3.one;
            goldTrailCtrl.transform.localPosition = new Vector3(0, 0, 1);
            goldTrailCtrl.gameObject.SetActive(false);
            listTweenPosItems.Enqueue(goldTrailCtrl);
        }

    }

    public void MoveTrailGoldItem(Vector3 srcPos, Vector3 tarPos, Vector3 localScale, float speed,int goldvalue)
    {
        // An empty queue grows by one item, so a move never waits for a free one.
        if (listTweenPosItems.Count == 0)
        {
            CreateTrailGoldItem(1);
        }


        NTweenPosControl tween = listTweenPosItems.Dequeue();
        if (tween != null)
        {
            tween.transform.position = srcPos;
            float distance = Vector3.Distance(srcPos, tarPos);

            // Duration is distance over speed: 6 units at speed 3 takes 2 seconds, so speed must
            // be positive.
            float time = distance / speed;

            tween.transform.localScale = localScale;
            // The completion callback captures tween and goldvalue, so the drop is added only when
            // the coin arrives.
            tween.StartMove(tarPos, time, () =>
            {
                listTweenPosItems.Enqueue(tween);

                NContainerGame.Instance.AddDrop(goldvalue, 0);
            });
        }
    }
    public NNumItem CreateHitNumObj()
    {
        // Hit number and monster speech items are left active, unlike gold and skill items.
        GameObject obj = (GameObject)Object.Instantiate(hitNumObj);
        NNumItem numItem = obj.GetComponent<NNumItem>();
        numItem.transform.parent = hitNumObjGroup.transform;
        numItem.transform.localScale = Vector3.one;

        return numItem;
    }

    public NMonsterSpeakItem CreateMonsterSpeakObj()
    {
        GameObject obj = (GameObject)Object.Instantiate(montserSpeakObj);
        NMonsterSpeakItem item = obj.GetComponent<NMonsterSpeakItem>();
        item.transform.parent = monsterSpeakObjGroup.transform;
        item.transform.localScale = Vector3.one;

        return item;
    }

    public UITexture CreateSkillItem()
    {
        GameObject obj = (GameObject)Object.Instantiate(skillObj);
        UITexture item = obj.GetComponent<UITexture>();
        item.transform.parent = skillObjGroup.transform;
        item.transform.localScale = Vector3.one;
        obj.SetActive(false);

        return item;
    }


    void OnDestroy()
    {
        listTweenPosItems.Clear();
    }
}
