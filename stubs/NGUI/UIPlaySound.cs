// Stand-in for NGUI's UIPlaySound as changed for this game: it holds the game's sound (a UsuallySound) to play for its object.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
    // Typed System.Enum so that this file builds before the game's Common.cs (where UsuallySound lives) does.
    public System.Enum mSoundType;
}
