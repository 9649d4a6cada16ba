/*
 * Counts a label's number from its current value to a target over lerpTime seconds. TargetNumber
 * reads the start value from the label text and starts the animation, while InitNumber and SetNull
 * set the text directly and stop it. Update writes each step and calls the optional callback once
 * the end is reached.
 */
using UnityEngine;

public class NNumberAnimation : MonoBehaviour {
    public UILabel number;//特定列表的显示对象
    private int _old_num;
    private int _target_num;
    private bool isani; //是否在移动
    private Callback callback;
    private float curTime;
    public float lerpTime = 3.0f;//动画时间
    public int TargetNumber//目标输入字符串--会有动画
    {
        set
        {
            // If the label text is not a whole number, TryParse leaves the start value at 0.
            int.TryParse(number.text, out _old_num);
            curTime = 0;
            _target_num = value;
            isani = true;
        }
    }
    public int InitNumber//初始化字符串--无动画
    {
        set
        {
            _target_num = value;
            number.text = string.Format("{0}", value);
            isani = false;
        }
    }
    public void SetNull()
    {
        _target_num = 0;
        _old_num = 0;
        number.text = string.Empty;
        isani = false;
    }
    //设置目标数字 有回调
    public void SetTargetNumber(int num, Callback cb = null)
    {
        TargetNumber = num;
        // Omitting cb clears any callback from an earlier call.
        callback = cb;
    }
    //停止动画
    public void StopAnimation(bool istarget = true)
    {
        isani = false;
        if (istarget)
        {
            number.text = string.Format("{0}",_target_num);
        }
        else
        {
            number.text = string.Format("{0}",_old_num);
        }
    }
    void Update()
    {
        if (!isani)
        {
            return;
        }
        // The fraction is taken before this frame's time is added, so the first frame shows the
        // start value; Lerp clamps it, and the frame where it reaches 1 writes the target and
        // stops. Values are truncated, so 0 to 100 at fraction 0.337 shows 33.
        float f = curTime / lerpTime;
        curTime += Time.deltaTime;
        int num = (int)Mathf.Lerp(_old_num, _target_num, f);
        number.text = string.Format("{0}",num);
        if (f >= 1)
        {
            isani = false;
            if (callback != null)
            {
                callback();
            }
        }
    }
}
