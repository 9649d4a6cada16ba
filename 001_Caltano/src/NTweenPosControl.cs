/*
 * Moves this object to a target, then calls the callback and deactivates the object. StartMove
 * hands the move, plus a scale to one, to iTween, which calls OnComplete when done.
 * StartMoveByCurve instead runs its own FixedUpdate lerp over duration, adding a vertical arc on
 * offsetObj from curve, scaled by 100 and rotated by the move's x offset.
 */
using UnityEngine;

public class NTweenPosControl : MonoBehaviour {

	public float  time = 2.0f;

	public AnimationCurve curve;

	public GameObject offsetObj;

	private float currenttime = 0;

	private Vector3 tarPos;
	private Vector3 oldPos;

	private bool startmove = false;

	private InfoDelegate info;

	public void StartMove(Vector3 tar,float duration,InfoDelegate info,bool islocal = true,iTween.EaseType type = iTween.EaseType.linear)
	{
		this.info = info;
		gameObject.SetActive(true);
		iTween.MoveTo(this.gameObject, iTween.Hash("islocal",islocal,"position", tar,"easetype",type, "time", duration,"oncomplete","OnComplete","oncompletetarget",this.gameObject));
		iTween.ScaleTo(this.gameObject, iTween.Hash("islocal",islocal,"scale", new Vector3(1,1,1),"easetype",iTween.EaseType.linear, "time", duration));
	}

	void FixedUpdate()
	{
		if(startmove)
		{
			float vv = currenttime / time;
			vv = Mathf.Min(1.0f,vv);


			if(vv < 1)
			{
				float cv = curve.Evaluate(vv) * 100;
				gameObject.transform.localPosition =  Vector3.Lerp(oldPos,tarPos,vv);
				offsetObj.transform.localPosition = new Vector3(0,cv,0);
			}
			else
			{
				gameObject.transform.localPosition = tarPos;
				offsetObj.transform.localPosition = Vector3.zero;
				startmove = false;
				OnComplete();
			}

			// Time advances after drawing, so the first step shows vv 0, and the snap to tarPos
			// comes on the step after currenttime reaches time.
			currenttime += Time.fixedDeltaTime;
		}
	}

	public void StartMoveByCurve(Vector3 tar,float duration,InfoDelegate info)
	{
		this.info = info;
		tarPos = tar;
		oldPos = gameObject.transform.localPosition;
		currenttime = 0;
		startmove = true;
		time = duration;
		Vector3 v3 = tarPos - oldPos;
		// The dot product with the x axis is the move's x offset, used as degrees: a move of (30,
		// 10, 0) tilts the arc 30 degrees.
		float angle = Vector3.Dot(v3,new Vector3(1f,0,0));
		offsetObj.transform.localRotation = Quaternion.AngleAxis(angle, new Vector3(0, 0, 1));
		gameObject.SetActive(true);
	}

	void OnComplete()
	{
		info.Invoke();
		gameObject.SetActive(false);
	}
}
