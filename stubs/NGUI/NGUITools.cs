// Stand-in for NGUI's NGUITools: the helpers the game calls (finding a component up the hierarchy, playing a UI sound).
using UnityEngine;

public static class NGUITools
{
    private static AudioSource mSoundSource;

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if ((UnityEngine.Object)go == (UnityEngine.Object)null)
        {
            return null;
        }
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if ((UnityEngine.Object)comp != (UnityEngine.Object)null)
            {
                return comp;
            }
        }
        return null;
    }

    // Plays the clip on one shared audio source (the audio stand-in makes no sound) and returns it.
    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
    {
        if ((UnityEngine.Object)clip == (UnityEngine.Object)null || volume <= 0.01f)
        {
            return null;
        }
        if ((UnityEngine.Object)mSoundSource == (UnityEngine.Object)null)
        {
            GameObject go = new GameObject("NGUI Sound");
            UnityEngine.Object.DontDestroyOnLoad(go);
            mSoundSource = go.AddComponent<AudioSource>();
        }
        mSoundSource.clip = clip;
        mSoundSource.volume = volume;
        mSoundSource.pitch = pitch;
        mSoundSource.Play();
        return mSoundSource;
    }
}
