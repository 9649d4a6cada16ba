/*
 * Pops up a "+N" gold label with an animation, then after m_fAnimTime hands itself to RecoverGold,
 * sends a gold icon flying from its position, and hides shortly after.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NGoldItem : MonoBehaviour
{
    public UILabel m_pUILabel;
    public GameObject gold;
    public float m_fAnimTime;
    //////////////////////////////////////////////////////////////////////////
    private int num;

    //////////////////////////////////////////////////////////////////////////
    public void SetGold(int iNum)
    {
        // Zero gold shows nothing and starts no coroutine.
        if (iNum == 0)
        {
            return;
        }

        gameObject.SetActive(true);

        m_pUILabel.text = string.Format("+{0}", iNum);
        num = iNum;
        animation.Stop();
        animation.Play("addGold");

        // Each call starts its own Hide; earlier ones are not stopped.
        StartCoroutine(Hide());
    }

    IEnumerator Hide()
    {
        yield return new WaitForSeconds(m_fAnimTime);

        NContainerGame.Instance.RecoverGold(this);
        NContainerGame.Instance.MoveGoldIcon(gold.transform.position, num, gold.transform.localScale);
        
        yield return new WaitForSeconds(0.04f);

        gameObject.SetActive(false);
    }
}
