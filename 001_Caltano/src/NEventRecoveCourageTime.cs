/*
 * Keeps cached courage points current: an endless coroutine recomputes courage from the
 * full-recovery time while below max and stores a rebuilt message when it changes.
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;

public class NEventRecoveCourageTime : MonoBehaviour {

	// Use this for initialization
	void Start () {
		base.StartCoroutine(this.CrontabCourageTime());
	}
	
	private IEnumerator CrontabCourageTime()
	{
		while(true)
		{
			SyncCouragePoint sync = NGlobal.MGame.syncCourage;
			NSyncTimer syncTimer = NGlobal.MGame.syncCourageTimer;
			SyncHeart syncH = NGlobal.MGame.syncHeart;
			
			if (NGlobal.MGame != null && sync != null && sync.CouragePoint < sync.MaxCourage)
			{
				int nowCourage = syncTimer.NowValue(sync.CourageFullTime, syncH.CurrentTime, NConstValue.HeartCDTime, sync.MaxCourage);
				// A changed value is stored without waiting, so the loop checks again at once; an
				// unchanged value waits one second, and full or missing data waits five.
				if (nowCourage != sync.CouragePoint)
				{
					SyncCouragePoint.Builder courage = sync.ToBuilder();
					courage.CouragePoint = nowCourage;
					
					NGlobal.MGame.syncCourage = courage.Build();
				}
				else
				{
					yield return new WaitForSeconds(1.0f);
				}
			}
			else
			{
				yield return new WaitForSeconds(5.0f);
			}
		}
	}
}
