// The game's camera motion-blur image effect; the stand-in engine draws nothing, so it keeps the
// amount the camera effect sets (0 none .. 1 full).
using UnityEngine;

public class NMotionBlur : MonoBehaviour
{
    public float blurAmount = 0.8f;
}
