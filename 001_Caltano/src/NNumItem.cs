/*
 * Spawns floating combat numbers from fixed pools of labels: normal hits, offset amounts, crits,
 * plus-numbers and weakness hits. Each Set method takes the next slot of its pool, fills the text,
 * places it at a random offset within rangeWidth and rangeHeight, replays its animation and
 * advances the slot index, wrapping to 0, so a busy pool reuses its oldest label. Defence-side
 * hits also add to NContainerGame.Instance.hitAllNumber. Damage numbers carry a badge sprite
 * chosen by buff type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NNumItem : MonoBehaviour
{
    public UILabel[] objlabels;
    public UISprite[] objlabeltypes;
    /// <summary>
    /// index and the other slot counters are ring positions into their own arrays; each array needs
    /// at least one element.
    /// </summary>
    private int index = 0;

    private int avoidindex = 0;
    public UILabel[] avoidlabels;

    public UILabel[] critobjlabels;
    public UISprite[] critobjlabeltypes;
    private int critindex = 0;

    public UILabel[] addobjlabels;
    private int addindex = 0;

    public UILabel[] weaknessobjlabels;
    public UISprite[] weaknessobjlabeltypes;
    private int weakness = 0;

    /// <summary>
    /// Random offset bounds, min in x and max in y; the default is -30 to 30 on both axes.
    /// </summary>
    public Vector2 rangeWidth = new Vector2(-30, 30);
    public Vector2 rangeHeight = new Vector2(-30, 30);

    /// <summary>
    /// Badge sprite names for physical and magic damage.
    /// </summary>
    private string strphyx = "igbg078";
    private string strmaigc = "igbg079";

    public void SetNumber(float num, float poffset = 0, float moffset = 0, EActorSide side = EActorSide.EAS_Attack, EBuffType btype = EBuffType.EBT_PDamage)
    {
        // Zero shows nothing; the sign of num and of both offsets is dropped below.
        if (num == 0)
        {
            return;
        }
        else
        {
            objlabels[index].gameObject.SetActive(true);
        }

        num = Mathf.Abs(num);
        poffset = Mathf.Abs(poffset);
        moffset = Mathf.Abs(moffset);

        float allOffset = poffset + moffset;
        if (side.Equals(EActorSide.EAS_Defence))
        {
            objlabels[index].text = string.Format("[FFFFFF]{0}", (int)num);

            // Adds the hit minus the offset amounts, e.g. num 120 with poffset 20 and moffset 0
            // adds 100.
            NContainerGame.Instance.hitAllNumber = NContainerGame.Instance.hitAllNumber + num - allOffset;
        }
        else
        {
            // The bracketed hex is an NGUI colour tag: white for defence-side hits, reddish
            // otherwise.
            objlabels[index].text = string.Format("[F05A5A]{0}", (int)num);
        }

        float xRange = NGlobal.CustomRandom.Range(rangeWidth.x, rangeWidth.y);
        float yRange = NGlobal.CustomRandom.Range(rangeHeight.x, rangeHeight.y);
        objlabels[index].transform.parent.localPosition = new Vector3(xRange, yRange, 0);

        objlabels[index].gameObject.animation.Stop();

        // Badge width follows the label: a 40-wide label gives 40*2+16 = 96.
        int labelWidth = objlabels[index].width;
        objlabeltypes[index].transform.localScale = new Vector3(0.75f, 0.75f, 1);
        objlabeltypes[index].transform.localPosition = new Vector3(12.5f, -1f, 0);
        objlabeltypes[index].SetDimensions(labelWidth * 2 + 16, 41);

        objlabeltypes[index].gameObject.SetActive(true);

        if (btype.Equals(EBuffType.EBT_PDamage))
        {
            objlabeltypes[index].spriteName = strphyx;
        }
        else if (btype.Equals(EBuffType.EBT_MDamage))
        {
            objlabeltypes[index].spriteName = strmaigc;
        }
        else
        {
            // Buff types other than physical or magic damage hide the badge.
            objlabeltypes[index].gameObject.SetActive(false);
        }

        objlabels[index].gameObject.animation.Play("hitnum");

        index++;
        // With 5 labels the sixth call reuses slot 0 and restarts its animation.
        if (index >= objlabels.Length)
        {
            index = 0;
        }

        if (allOffset > 0)
        {
            // The offset amount is truncated, e.g. 12.7 + 5 = 17.7 shows 17, at the same spot as
            // the hit.
            StartCoroutine(ShowAvoidNum((int)allOffset, xRange, yRange));
        }
    }

    IEnumerator ShowAvoidNum(int offset, float x, float y)
    {
        // Appears 0.2 s after the hit label; avoidindex wraps like index.
        yield return new WaitForSeconds(0.2f);

        avoidlabels[avoidindex].gameObject.SetActive(true);
        avoidlabels[avoidindex].text = string.Format("{0}", offset);
        avoidlabels[avoidindex].gameObject.animation.Stop();
        avoidlabels[avoidindex].gameObject.animation.Play("hitnum");
        avoidlabels[avoidindex].transform.parent.localPosition = new Vector3(x, y, 0);

        avoidindex++;
        if (avoidindex >= avoidlabels.Length)
        {
            avoidindex = 0;
        }
    }

    /// <summary>
    /// Takes btype before side, unlike SetNumber.
    /// </summary>
    public void SetCritNumber(float num, EBuffType btype = EBuffType.EBT_PDamage, EActorSide side = EActorSide.EAS_Attack)
    {
        if (num == 0)
        {
            return;
        }
        else
        {
            critobjlabels[critindex].gameObject.SetActive(true);
        }

        num = Mathf.Abs(num);

        critobjlabels[critindex].text = string.Format("{0}", (int)num);

        float xRange = NGlobal.CustomRandom.Range(rangeWidth.x, rangeWidth.y);
        float yRange = NGlobal.CustomRandom.Range(rangeHeight.x, rangeHeight.y);
        critobjlabels[critindex].transform.parent.localPosition = new Vector3(xRange, yRange, 0);

        //concact
        if (side.Equals(EActorSide.EAS_Defence))
        {
            // Crit hits add the whole amount, with no offsets to subtract.
            NContainerGame.Instance.hitAllNumber += num;
        }

        critobjlabels[critindex].gameObject.animation.Stop();

        int labelWidth = critobjlabels[critindex].width;
        critobjlabeltypes[critindex].transform.localScale = new Vector3(0.75f, 0.75f, 1);
        critobjlabeltypes[critindex].transform.localPosition = new Vector3(-50f, 0f, 0);
        // The crit badge sits 50 to the left and is 130 wider than the label, e.g. 40 gives 170.
        critobjlabeltypes[critindex].SetDimensions(labelWidth + 130, 41);

        critobjlabeltypes[critindex].gameObject.SetActive(true);
        if (btype.Equals(EBuffType.EBT_PDamage))
        {
            critobjlabeltypes[critindex].spriteName = strphyx;
        }
        else if (btype.Equals(EBuffType.EBT_MDamage))
        {
            critobjlabeltypes[critindex].spriteName = strmaigc;
        }
        else
        {
            critobjlabeltypes[critindex].gameObject.SetActive(false);
        }

        critobjlabels[critindex].gameObject.animation.Play("Critnum");

        critindex++;
        if (critindex >= critobjlabels.Length)
        {
            critindex = 0;
        }
    }

    /// <summary>
    /// Plus-numbers carry no badge and do not touch hitAllNumber.
    /// </summary>
    public void SetAddNumber(int num)
    {
        if (num == 0)
        {
            return;
        }
        else
        {
            addobjlabels[addindex].gameObject.SetActive(true);
        }

        num = Mathf.Abs(num);

        addobjlabels[addindex].text = string.Format("+{0}", num);

        addobjlabels[addindex].gameObject.animation.Stop();
        addobjlabels[addindex].gameObject.animation.Play("hitnum");

        float xRange = NGlobal.CustomRandom.Range(rangeWidth.x, rangeWidth.y);
        float yRange = NGlobal.CustomRandom.Range(rangeHeight.x, rangeHeight.y);
        addobjlabels[addindex].transform.parent.localPosition = new Vector3(xRange, yRange, 0); ;

        addindex++;
        if (addindex >= addobjlabels.Length)
        {
            addindex = 0;
        }
    }

    /// <summary>
    /// Same steps as SetCritNumber on its own pool and counter, with the same badge layout and
    /// Critnum animation.
    /// </summary>
    public void SetWeaknessNumber(float num, EBuffType btype = EBuffType.EBT_PDamage, EActorSide side = EActorSide.EAS_Attack)
    {
        if (num == 0)
        {
            return;
        }
        else
        {
            weaknessobjlabels[weakness].gameObject.SetActive(true);
        }

        num = Mathf.Abs(num);

        weaknessobjlabels[weakness].text = string.Format("{0}", (int)num);

        float xRange = NGlobal.CustomRandom.Range(rangeWidth.x, rangeWidth.y);
        float yRange = NGlobal.CustomRandom.Range(rangeHeight.x, rangeHeight.y);
        weaknessobjlabels[weakness].transform.parent.localPosition = new Vector3(xRange, yRange, 0);

        //concact
        if (side.Equals(EActorSide.EAS_Defence))
        {
            // As with crits, the whole amount goes into hitAllNumber.
            NContainerGame.Instance.hitAllNumber += num;
        }

        weaknessobjlabels[weakness].gameObject.animation.Stop();

        int labelWidth = weaknessobjlabels[weakness].width;
        weaknessobjlabeltypes[weakness].transform.localScale = new Vector3(0.75f, 0.75f, 1);
        weaknessobjlabeltypes[weakness].transform.localPosition = new Vector3(-50f, 0f, 0);
        weaknessobjlabeltypes[weakness].SetDimensions(labelWidth + 130, 41);

        weaknessobjlabeltypes[weakness].gameObject.SetActive(true);
        if (btype.Equals(EBuffType.EBT_PDamage))
        {
            weaknessobjlabeltypes[weakness].spriteName = strphyx;
        }
        else if (btype.Equals(EBuffType.EBT_MDamage))
        {
            weaknessobjlabeltypes[weakness].spriteName = strmaigc;
        }
        else
        {
            weaknessobjlabeltypes[weakness].gameObject.SetActive(false);
        }

        weaknessobjlabels[weakness].gameObject.animation.Play("Critnum");

        weakness++;
        if (weakness >= weaknessobjlabels.Length)
        {
            weakness = 0;
        }
    }
}
