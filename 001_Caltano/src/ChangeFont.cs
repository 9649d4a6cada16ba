/*
 * Context-menu action that assigns the one chosen bitmap font to every UILabel beneath this
 * object, inactive ones included.
 */
using UnityEngine;

public class ChangeFont : MonoBehaviour
{
    public UIFont font;

    [ContextMenu("Execute")]
    public void Execute()
    {
        var labels = gameObject.GetComponentsInChildren<UILabel>(true);

        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].bitmapFont = font;
        }
    }
}
