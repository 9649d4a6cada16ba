/*
 * Rewrites the heart label as current / max from the synced heart values and plays a particle
 * effect when hearts rose.
 */
using UnityEngine;

public class NEventHeart : NTreeLeaf
{
	public UILabel labelHeart;

	public int showcount = 5;
	public float lerptime = 0.2f;

	public ParticleSystem system;



	protected override void TreeData(string eventKey, object data)
	{
		string[] heart = labelHeart.text.Split('/');

		int beforeHeart = 0;
		int.TryParse(heart[0], out beforeHeart);

		int afterheart = NGlobal.MGame.syncHeart.Heart;
		int maxheart = NGlobal.MGame.syncHeart.MaxHeart;
		labelHeart.text = string.Format("{0} / {1}", afterheart, maxheart);

		//没任何赋值的时候 不会走
		//赋值上
		if (labelHeart.text != string.Empty && (NGlobal.MGame.syncHeart.Heart - beforeHeart != 1) && beforeHeart != 0 && beforeHeart < NGlobal.MGame.syncHeart.Heart)
		{
			// Plays only when the old count, read from the text before the slash, was nonzero and
			// lower, and the rise was not exactly one. For example, 3 to 5 plays, but 3 to 4 does
			// not.
			system.Play();
		}
	}
}
