using UnityEngine;

public class NAutoCheckDimensions : MonoBehaviour {
    public UISprite bg;
    public UILabel tip;

	// Update is called once per frame
	void Update ()
	{
        // Keeps the background 30 px wider than the text every frame. The height is left alone.
        var newwidth = tip.width + 30;
        bg.SetDimensions(newwidth, bg.height);
    }
}
