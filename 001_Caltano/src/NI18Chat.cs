/*
 * When the chosen client type matches the running one, each listed label is set on Awake to resize
 * freely, with no line spacing, moved to its parent's origin and turned -90 degrees about Z.
 */
using UnityEngine;

public class NI18Chat : MonoBehaviour
{

    public UILabel[] Labels;
    public EClientType EClientType = EClientType.Overseas;

    void Awake()
    {
        // An empty Labels array changes nothing.
        if (EClientType == NGameConfig.ClientType)
        {
            for (int i = 0; i < Labels.Length; ++i)
            {
                UILabel label = Labels[i];
                label.overflowMethod = UILabel.Overflow.ResizeFreely;
                label.spacingY = 0;
                label.GetComponent <Transform>().localPosition = new Vector3(0, 0, 0);
                label.GetComponent<Transform>().localRotation = Quaternion.Euler (0, 0, -90);
            }
        }
    }
}
