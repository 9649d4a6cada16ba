/*
 * Keeps the lottery red dot in step with free draws. Each tree event restarts a coroutine that
 * shows the dot and stops once a free draw exists. Otherwise, the coroutine sleeps until the
 * soonest of the gold, rmb and weapon sync values.
 */
using UnityEngine;
using System.Collections;

public class NEventLottoPoint : NTreeLeaf
{
    public UISprite m_point;
    #region implemented abstract members of NTreeLeaf
    protected override void TreeData(string eventKey, object data)
    {
        StopAllCoroutines();
        StartCoroutine(CoroutineCountDown());
    }

    IEnumerator CoroutineCountDown()
    {
        NDataLottoPackage lottoPackage = NGlobal.MGame.LottoPackage;

        while (true)
        {
            bool isPoint = lottoPackage.IsExistsFree();
            m_point.gameObject.SetActive(isPoint);
            if (isPoint)
            {
                break;
            }

            // e.g. values 120, 300 and 45 give a 45 second wait.
            int waitForSeconds = int.MaxValue;
            waitForSeconds = Mathf.Min(waitForSeconds, lottoPackage.SyncGoldTimestamp);
            waitForSeconds = Mathf.Min(waitForSeconds, lottoPackage.SyncRmbTimestamp);
            waitForSeconds = Mathf.Min(waitForSeconds, lottoPackage.SyncWeaponTimestamp);

            yield return new WaitForSeconds(waitForSeconds);
        }
    }

    #endregion
}
