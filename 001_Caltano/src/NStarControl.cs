/*
 * Activates the first count star sprites and hides the rest; with count 2 of 3, stars 0 and 1
 * show.
 */
using UnityEngine;

public class NStarControl : MonoBehaviour {

	public UISprite[] star;

	public void SetStartCount(int count)
	{
		for (int i=0;i<star.Length;i++) {
			star[i].gameObject.SetActive(i<count);
		}
	}
}
