/*
 * Plays a slider fill several times in sequence. Each step except the last runs a full 0 to 1
 * transform, the last runs fromNum to toNum, and every step waits the slider's transform time plus
 * 0.2 seconds before the next.
 */
using UnityEngine;
using System.Collections;

public class NMultitermSliderLoad : MonoBehaviour 
{
    public NSliderTranform sliderTransform;

    int count;
    float fNum;
    float tNum;

    void Start()
    {
        if (sliderTransform != null) 
        {
            sliderTransform.GetComponent<NSliderTranform>();
        }    
    }

	public void InitSlider(float value)
	{
		sliderTransform.slider.value = value;
	}

    public void MultitermSliderStart(int num,float fromNum, float toNum)
    {
        count = num;
        fNum = fromNum;
        tNum = toNum;
		// Stopping earlier coroutines keeps a new run from interleaving with one still playing;
		// for example num 3 gives two full fills, then fromNum to toNum.
		StopAllCoroutines ();
        StartCoroutine(startSliderCoroutine());
    }

    IEnumerator startSliderCoroutine()
    {
        float timeStep = sliderTransform.timeTransform+0.2f;
        // With num 0 or less nothing runs.
        for (int i = 0; i < count; i++)
        {
            if (i.Equals(count-1))
            {
                sliderTransform.StartTransformSlider(fNum, tNum);         
            }
            else
            {
                sliderTransform.StartTransformSlider(0f, 1f);                     
            }
            yield return new WaitForSeconds(timeStep);
        }
    }
}
