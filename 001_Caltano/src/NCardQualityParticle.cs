/*
 * Shows a loaded item icon with a quality sprite. Once IsMove is set true, it slides the object
 * linearly from where it stood at that moment to targetObj's local position over movetime seconds,
 * then hides it. Setting IsMove always records the start position, and setting it true also
 * restarts the timer.
 */
using UnityEngine;

public class NCardQualityParticle : MonoBehaviour {

    private UnityEngine.ParticleSystem[] particles;

    public UITexture icon;
    public UISprite quality;

    private bool ismove = false;
    public bool IsMove
    {
        get { return ismove; }
        set {
            ismove = value;
            oldpos = this.transform.localPosition;
            if (ismove)
            {
                time = 0;
            }
        }
    }
    public GameObject targetObj;
    public void Init(string iconname, string qualityname)
    {
        gameObject.SetActive(true);
        icon.mainTexture =  NManagerGame.LoadStuffIcon(iconname);
        icon.transform.localScale = Vector3.one;
        quality.spriteName = qualityname;
    }

    private float time = 0;
    public float movetime = 1;
    private Vector3 oldpos;
    public void Update()
    {
        if (!ismove)
            return;
        time += Time.deltaTime;

        // liner runs from 0 to 1; for example, movetime 1 and 0.5 seconds elapsed puts the object
        // halfway.
        float liner = time / movetime;
        this.transform.localPosition = Vector3.Lerp(oldpos, targetObj.transform.localPosition, liner);
        if (liner >= 1)
        {
            // Snapping to the target removes the overshoot from the last frame before the object
            // is hidden.
            this.transform.localPosition = targetObj.transform.localPosition;
            ismove = false;
            time = 0;
            this.gameObject.SetActive(false);
        }
    }
}
