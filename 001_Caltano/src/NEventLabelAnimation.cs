/*
 * Shows numbers from the tree on a counting label. A rise over a known previous value is animated
 * with an enlarged, particle-pulsing label, and any other change is written straight to the text.
 */
using UnityEngine;
using System.Collections;

public class NEventLabelAnimation : NTreeLeaf
{
	public NNumberAnimation label;
	public ParticleSystem system;
	private int target = (0);
	private bool isshow;
	public float lerptime = 0.15f;
	protected override void TreeData(string eventKey, object data)
	{
		int number = 0;
		
		int.TryParse(label.number.text,out number);
		
		// Animation needs a previous value: while target is still 0, e.g. on the first value, the
		// text is set directly.
		if((int)data > target && target != 0 && gameObject.activeSelf )
		{
			if(!isshow)
			{
				StartCoroutine(ShowParticle());
				isshow = true;
			}
			label.SetTargetNumber((int)data,()=>{Finish();});
			
		}
		else
		{
			label.number.text = string.Format("{0}", data);
		}
		target = (int)data;
	}
	
	protected void Finish()
	{
		StopAllCoroutines();
		gameObject.transform.localScale = Vector3.one;
		isshow = false;
		label.number.text = string.Format("{0}",target);
	}
	
	/// <summary>
	/// Loops until Finish stops all coroutines, replaying the particles every lerptime seconds.
	/// </summary>
	protected System.Collections.IEnumerator ShowParticle()
	{
		gameObject.transform.localScale = new Vector3(1.3f,1.3f,1);
		while (true) {
			system.Play ();
			yield return new WaitForSeconds (lerptime);
		}
		
	}

}
