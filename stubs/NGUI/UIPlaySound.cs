// Stand-in for NGUI's UIPlaySound as changed for this game: it names the game's sound (UsuallySound) to play for its object.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
    public UsuallySound mSoundType;
}
