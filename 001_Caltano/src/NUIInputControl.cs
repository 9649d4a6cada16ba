/*
 * Draws an on-screen drag indicator: a touch point that fades in where input starts, a marker that
 * follows the finger, and a line stretched from the start toward the marker. StartControl or
 * StateControlNoPos begins a gesture, UpdateControl moves it, and StopControl fades it out. Every
 * method except StopControl does nothing while auto attack is on or while the option read in Start
 * is off. oldPos keeps the last start point between gestures.
 */
using UnityEngine;

public class NUIInputControl : NViewBase
{
	public TweenAlpha alphaAni;
	public UISprite line;
	public UISprite input;
	
	/// <summary>
	/// Vector2.one marks that no gesture has started yet.
	/// </summary>
	private Vector2 oldPos = Vector2.one;
	private bool open = true;
	
	private void Start()
	{
		open = NGlobal.MGame.PopSetValue(com.norbelio.common.proto.client.JpushType.Attack);
	}

	public void StartControl (Vector2 screenPos)
	{
		if (NGlobal.MGame.AutoAttack || !open) {
			return;
		}


		
		oldPos = screenPos;

		Vector3 start = NContainerGame.Instance.ScreenToNGUIPoint (new Vector3 (screenPos.x, screenPos.y, 0));
		alphaAni.transform.position = start;
		alphaAni.gameObject.SetActive (true);
		alphaAni.duration = 0.25f;
		alphaAni.from = 0f;
		alphaAni.to = 1f;
		alphaAni.ResetToBeginning ();
		alphaAni.PlayForward ();
		alphaAni.SetOnFinished (new EventDelegate.Callback (delegate() {
	
		}));

		input.transform.localPosition = Vector3.zero;
	}
	
	public void StateControlNoPos()
	{
		if (NGlobal.MGame.AutoAttack  || !open){
			return;
		}
		
		
		// Reuses the previous start point, clamped into the central area: x to 25–75% of the width
		// and y to 40–75% of the height. On a 1000-wide screen, an x of 100 becomes 250.
		if(oldPos != Vector2.one){
			float oldX = oldPos.x;
			oldX = Mathf.Max(oldX,Screen.width * 0.25f);
			oldX = Mathf.Min(oldX,Screen.width * 0.75f);
			float oldY = oldPos.y;
			oldY = Mathf.Min(oldY,Screen.height * 0.75f);
			oldY = Mathf.Max(oldY,Screen.height * 0.4f);
			oldPos = new Vector2 (oldX,oldY);
			
			StartControl(oldPos);
		}else{
			oldPos = new Vector2(Screen.width/2,Screen.height/2);
			StartControl(oldPos);
		}
	}

	public void UpdateControl (Vector2 screenPos)
	{
		if (NGlobal.MGame.AutoAttack  || !open){
			return;
		}

		Vector3 target = NContainerGame.Instance.ScreenToNGUIPoint (new Vector3 (screenPos.x, screenPos.y, 0f));
		input.transform.position = target;

		Vector3 worldDir = input.transform.localPosition / 2f;
		float distance = Vector3.Distance (worldDir, Vector3.zero);
	
		// Drags with a total offset under 64 units hide the line and zero its height.
		if (distance < 32) {
			line.gameObject.SetActive (false);
			line.SetDimensions (line.width, 0);

			return;
		} else {
			line.gameObject.SetActive (true);
			line.SetDimensions (line.width, ((int)distance) * 2 - 32);

			line.transform.localPosition = worldDir;
			line.transform.localRotation = Quaternion.FromToRotation (Vector3.up, worldDir);
		}
	}

	public void StopControl ()
	{
		if (alphaAni.gameObject.activeSelf)
		{
			// Only runs when the touch point is visible; it fades from 1 to 0 over 0.25 seconds
			// and deactivates the object when the fade finishes.
			alphaAni.duration = 0.25f;
			alphaAni.from = 1f;
			alphaAni.to = 0f;
			alphaAni.ResetToBeginning ();
			alphaAni.PlayForward ();
			alphaAni.SetOnFinished (new EventDelegate.Callback (delegate() {
				alphaAni.gameObject.SetActive(false);
			}));
		}
	}
}
