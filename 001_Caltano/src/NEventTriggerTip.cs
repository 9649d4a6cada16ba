using UnityEngine;

/// <summary>
/// Alternates between two events on each press. The first press pushes triggerEventKey, the next
/// pushes untriggerEventKey, and so on, both with eventData. Presses are ignored while the
/// component is disabled.
/// </summary>
public class NEventTriggerTip : NTreeLeaf
{
    private bool isPress;

    public string triggerEventKey;
    public string untriggerEventKey;
    public int eventData;

    public void OnPress()
    {
        if (enabled)
        {
            if (!isPress)
            {
                isPress = true;
                Push(triggerEventKey, eventData);
            }
            else
            {
                isPress = false;
                Push(untriggerEventKey, eventData);
            }
        }
    }
}
