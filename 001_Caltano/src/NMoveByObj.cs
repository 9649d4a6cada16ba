/*
 * Keeps this object sized or placed against a widget. With type 0 it moves to the widget's x minus
 * its width minus moveValue, checking every 0.1 seconds; any other type widens this sprite to the
 * widget's width plus 70.
 */
using UnityEngine;

public class NMoveByObj : MonoBehaviour 
{
	public UIWidget widget;
	private float timer;

	public int type;
	private UISprite bg ;
	public int moveValue = 10;
	// Use this for initialization
	void Start () 
	{ 
		bg = gameObject.GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Only type 0 resets the timer, so other types resize on every frame.
		if (timer <= 0) {
			if(type == 0)
			{
				Vector3 oldpos = this.gameObject.transform.localPosition;
				this.gameObject.transform.localPosition = new Vector3(widget.transform.localPosition.x - widget.width - moveValue,
				                                                      oldpos.y,oldpos.z);
				timer = 0.1f;
			}
			else
			{
				if(bg != null)
				{
	 				bg.SetDimensions(70+ widget.width , bg.height);
				}
			}


		}else
		timer -= Time.deltaTime;




	}
}
