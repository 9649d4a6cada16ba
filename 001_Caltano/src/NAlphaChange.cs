/*
 * Makes a sprite or label pulse by setting its alpha from a sine wave every frame; type chooses
 * which component is fetched in Start.
 */
using UnityEngine;

public class NAlphaChange : MonoBehaviour
{
    public FLASH_TYPE type;

    UISprite uiSprite;
    UILabel uiLabel;

    public float time = 4.0f;
    public float leftvalue = 0.4f;
    public float rightvalue = 0.6f;

    // Use this for initialization
    void Start()
    {
        switch (type)
        {
            case FLASH_TYPE.SPRITE:
                uiSprite = gameObject.GetComponent<UISprite>();
                break;
            case FLASH_TYPE.LABEL:
                uiLabel = gameObject.GetComponent<UILabel>();
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Alpha equals sin(Time.time × time) × leftvalue + rightvalue. With the defaults it swings
        // between 0.2 and 1.0 with a period of 2π/4, about 1.57 s.
        float tmpAlpha = (float)System.Math.Sin((double)Time.time * time) * leftvalue + rightvalue;
        if (uiSprite != null)
        {
            uiSprite.alpha = tmpAlpha;
        }
        if (uiLabel != null)
        {
            uiLabel.alpha = tmpAlpha;
        }
    }
}
