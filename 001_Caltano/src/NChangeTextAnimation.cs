/*
 * Cross-fades the UILabel on this object to new text in two phases driven by changestate. Setting
 * TargetText starts phase 0, which fades alpha from 1 to 0 over startTime and then swaps in the
 * stored text. Phase 1 then fades the label back in. InitText sets text at once and stops any
 * fade. The label is fetched in Awake, so the setters need Awake to have run.
 */
using UnityEngine;

public class NChangeTextAnimation : MonoBehaviour {
    public float startTime;
    public float endTime;
    protected string targetText;

    protected UILabel targetLabel;

    protected float curtime = 0;
    protected int changestate = -1;//-1就表示不启动更新
    void Awake()
    {
        targetLabel = gameObject.GetComponent<UILabel>();
    }

    void Update()
    {
        if (changestate == 0)
        {
            curtime += Time.deltaTime;
            float texta = 1 - curtime / startTime;
            texta = Mathf.Max(texta, 0);
            targetLabel.alpha = texta;
            if (curtime >= startTime)
            {
                changestate = 1;
                curtime = 0;
                //设置无色
                targetLabel.text = targetText;
                targetLabel.alpha = 0;
            }
        }
        else if (changestate == 1)
        {
            curtime += Time.deltaTime;
            // Phase 1 ramps alpha over startTime but ends only after endTime; with startTime 0.5
            // and endTime 1, full alpha arrives at 0.5 seconds and is held until 1 second.
            float texta = curtime / startTime;
            texta = Mathf.Min(texta, 1);
            targetLabel.alpha = texta;
            if (curtime >= endTime)
            {
                changestate = -1;
                curtime = 0;
                targetLabel.text = targetText;
                targetLabel.alpha = 1;
            }
        }
        else
        {
            // With no fade running, alpha is forced back to 1 every frame.
            targetLabel.alpha = 1;
        }

    }

    public string InitText
    {
        set
        {
            changestate = -1;
            curtime = 0;
            targetLabel.text = value;
            targetLabel.alpha = 1;
          
        }
    }
    public string TargetText
    {
        set
        {
            changestate = 0;
            curtime = 0;
            targetText = value;
         }
    }
}
