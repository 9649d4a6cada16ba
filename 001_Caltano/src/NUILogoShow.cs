/*
 * Splash sequence that shows each logo texture in turn with an alpha fade, then loads the SMain
 * scene.
 */
using UnityEngine;
using System.Collections;


public class NUILogoShow : MonoBehaviour 
{
	public Texture[] logoTextures;
	public Vector3[] logoLocalPos;
	public float logoshowTime;
	public UITexture logoObj;
	public UITexture logoIconObj;

	private int logoIndex = 0;

	void Start()
	{
		StartCoroutine(ShowLogo());
	}

	IEnumerator ShowLogo()
	{
		yield return new WaitForSeconds(0.1f);
		TweenAlpha logoalpha = logoObj.GetComponent<TweenAlpha>();
		TweenAlpha logoIconAlpha = logoIconObj.GetComponent<TweenAlpha>();
		// logoLocalPos needs at least as many entries as logoTextures, because both are read with
		// the same index.
		for(;logoIndex<logoTextures.Length;)
		{
			logoObj.mainTexture = logoTextures[logoIndex] as Texture2D;
			
			logoObj.transform.localPosition = logoLocalPos[logoIndex];
			logoObj.MakePixelPerfect();
			
			logoalpha.duration = logoshowTime;
			logoalpha.ResetToBeginning();
			logoalpha.PlayForward();

			logoIconAlpha.duration = logoshowTime;
			logoIconAlpha.ResetToBeginning();
			logoIconAlpha.PlayForward();

			logoIndex++;
			
			// The next logo starts 0.5 s before the current fade's duration is up. With
			// logoshowTime 2, a new logo appears every 1.5 s.
			yield return new WaitForSeconds(logoshowTime - 0.5f);
		}
		Application.LoadLevel("SMain");
	}
}
