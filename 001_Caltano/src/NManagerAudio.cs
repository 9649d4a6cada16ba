/*
 * Plays background music and short game sounds for a level. Start waits until a level is selected,
 * loads that level's normal and boss music, and fades into the normal track. PlayBGM only starts a
 * fade; Update lowers the volume, swaps in the next clip and restarts it at full volume. A game
 * sound must be baked before it can play: BakeAudio loads each clip named in the global audio info
 * list into a dictionary keyed by name. PlayAudio looks the name up and hands the clip to a pooled
 * NAudioSource picked by FindUsableAudioSource, while CullAudio and UnloadAll drop entries and
 * clear their resource cache. The sound and music switches are read once, in Awake.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using com.norbelio.common.proto.client;

public class NManagerAudio : MonoBehaviour
{
    #region SAudioStruct
    /// <summary>
    /// Pairs a loaded clip with the info record it was baked from, so playback can read volume and
    /// priority without searching the list again.
    /// </summary>
    private struct SAudioStruct
    {
        public AudioClip Clip;
        public NAudioInfo Info;

        public SAudioStruct(AudioClip pClip, NAudioInfo pInfo)
        {
            Clip = pClip;
            Info = pInfo;
        }
    }
    #endregion
    
    /// <summary>
    /// The one source for background music; the fade in Update rewrites its volume and clip.
    /// </summary>
    public AudioSource      m_pBGM; 
    /// <summary>
    /// Pool shared by all game sounds; its length is the most that can play at once.
    /// </summary>
    public NAudioSource[]   m_pGames;

    /// <summary>
    /// True while a music change is running; PlayBGM sets it and Update clears it once the fade
    /// time has passed.
    /// </summary>
    private bool m_bFadeOut         = false;

    private float m_fElapsedTime    = 0.0f;

    private AudioClip                           m_pBGMClip         = null;

    private AudioClip                           m_pBossBGMClip         = null;

    /// <summary>
    /// Clip that Update switches to when the fade ends; PlayBGM sets it.
    /// </summary>
    private AudioClip                           m_pNextClip         = null;

    /// <summary>
    /// Taken from NGlobal.AudioInfoList.ElementList on the first BakeAudio call that finds it
    /// empty.
    /// </summary>
    private List<NAudioInfo>                    m_pAudioList        = new List<NAudioInfo>();
    /// <summary>
    /// Baked clips keyed by sound name; PlayAudio plays only names found here.
    /// </summary>
    private Dictionary<string, SAudioStruct>    m_pBakeAudioGameDict = new Dictionary<string, SAudioStruct>();

    /// <summary>
    /// Sound and music switches set in Awake; when one is false, the matching bake and play methods
    /// return early.
    /// </summary>
    private bool m_bPlayAudio = true;
    private bool m_bPlayMusic = true;

    /// <summary>
    /// Polls every frame while SelectLevelID is -1, because BakeBGM indexes the map info list with
    /// it.
    /// </summary>
    private IEnumerator Start()
    {
        while (NGlobal.MGame.SelectLevelID == -1)
            yield return null;

        BakeBGM();
        PlayBGM(EBGMType.EBGMT_Normal);
    }

    /// <summary>
    /// Removes each named sound and clears its cache entry under the same path BakeAudio loaded it
    /// from; a name that is not baked only logs a warning.
    /// </summary>
    public void CullAudio(List<string> pCullAudioList)
    {
        for (int i = 0; i < pCullAudioList.Count; ++i)
        {
            if (m_pBakeAudioGameDict.ContainsKey(pCullAudioList[i]))
            {
                m_pBakeAudioGameDict.Remove(pCullAudioList[i]);

                NManagerResources2.ClearCached(NConstValue.AudioGame + "/" + pCullAudioList[i]);
            }
            else
            {
                NDebug.LogWarning("m_pBakeAudioGameDict has no key {0}!", pCullAudioList[i]);
            }
        }
    }

    public void BGMVolume(float fVol)
    {
        // While a fade runs, Update overwrites this value every frame and sets it to 1 when the
        // fade ends.
        m_pBGM.volume = fVol;
    }

    public void AudioSoundVolume(float fVol)
    {
        for (int i = 0; i < m_pGames.Length; ++i)
        {
            m_pGames[i].Volume = fVol;
        }
    }

	/// <summary>
	/// Only starts the fade, and does nothing if music is off or the normal clip did not load. A
	/// type not listed in the switch leaves m_pNextClip unchanged, so the fade restarts the
	/// previous target.
	/// </summary>
	public void PlayBGM(EBGMType eBT)
	{
        if (!m_bPlayMusic)
            return;

        if (m_pBGMClip != null)
        {
            m_bFadeOut = true;
            // Resetting the timer means a call made during a fade starts the fade again from full
            // volume.
            m_fElapsedTime = 0f;
            switch (eBT)
            {
                case EBGMType.EBGMT_Normal:
                    m_pNextClip = m_pBGMClip;
                    break;
                case EBGMType.EBGMT_Boss:
                    m_pNextClip = m_pBossBGMClip;
                    break;
                default:
                    break;
            }
        }
	}

    /// <summary>
    /// Returns the requested name even when it is not baked or no source is free, and an empty
    /// string only when sound is off or the name is empty. EAT_UI and any other type play nothing.
    /// </summary>
    public string PlayAudio(string sAudio, EAudioType eType)
    {
        if (!m_bPlayAudio)
            return string.Empty;

        if (string.IsNullOrEmpty(sAudio))
            return string.Empty;

        switch (eType)
        {
            case EAudioType.EAT_AudioClip:
                if (m_pBakeAudioGameDict.ContainsKey(sAudio))
                {
                    // Returns null when every source is busy with a sound of higher priority.
                    NAudioSource nSource = FindUsableAudioSource(m_pGames, m_pBakeAudioGameDict[sAudio]);

                    if (nSource != null)
                    {
                        float fVol = m_pBakeAudioGameDict[sAudio].Info.Volume;
                        nSource.Play(fVol);
                    }
                }
                else
                    NDebug.LogError("m_pBakeAudioGameDict has no \"{0}\"", sAudio);
                break;
            case EAudioType.EAT_UI:
                break;
            default:
                break;
        }
        return sAudio;
    }

    public string PlayAudio(string[] pAudios, EAudioType eType)
    {
        if (!m_bPlayAudio)
            return string.Empty;

        if (pAudios.Length == 0)
            return string.Empty;

        // The index is the array length times CustomRandom.Value(), truncated; for 3 names and a
        // value of 0.7 it is (int)2.1 = 2.
        int index = (int)(pAudios.Length * NGlobal.CustomRandom.Value());
        string sAudio = pAudios[index];
        return PlayAudio(sAudio, eType);
    }

    /// <summary>
    /// Stops only the first source that is playing a clip of that name and is not already stopping;
    /// other sources with the same clip keep playing.
    /// </summary>
    public void StopAudio(string sAudio)
    {
        for (int i = 0; i < m_pGames.Length; ++i)
        {
            if (m_pGames[i].Clip != null
                && m_pGames[i].Clip.name.Equals(sAudio)
                && m_pGames[i].IsPlaying
                && !m_pGames[i].IsStoping)
            {
                m_pGames[i].Stop(false);
                break;
            }
        }
    }

    /// <summary>
    /// Parses text such as "a:x,,y;;b:z" into {a:[x,y], b:[z]}, dropping empty segments and empty
    /// values. A segment without ':' throws when tmp[1] is read, and a repeated key throws in
    /// ToDictionary.
    /// </summary>
    public Dictionary<string, string[]> AudioDict(string sAudio)
    {
        return sAudio.Split(';')
            .Where(s => !string.IsNullOrEmpty(s))
            .Select(s => new { tmp = s.Split(':') })
            .Select(a => new { key = a.tmp[0], value = a.tmp[1].Split(',').Where(b => !string.IsNullOrEmpty(b)).ToArray() })
            .ToDictionary(x => x.key, x => x.value);
    }

    /// <summary>
    /// Bakes each requested name that appears in the info list and is not yet baked. Names missing
    /// from the list are skipped without a message, and a failed load logs an error and leaves the
    /// name unbaked, so a later call tries again.
    /// </summary>
    public void BakeAudio(string[] pAudios)
    {
        if (!m_bPlayAudio)
            return;

        if (NGlobal.AudioInfoList == null)
        {
            NDebug.LogError("NGlobal.AudioInfoList is null!");
            return;
        }

        if (m_pAudioList.Count == 0)
        {
            m_pAudioList = NGlobal.AudioInfoList.ElementList;
        }

        for (int j = 0; j < pAudios.Length; ++j)
        {
            if (string.IsNullOrEmpty(pAudios[j]))
                continue;

            for (int k = 0; k < m_pAudioList.Count; ++k)
            {
                if (!string.IsNullOrEmpty(m_pAudioList[k].ElementName) && pAudios[j].Equals(m_pAudioList[k].ElementName))
                {
                    if (!m_pBakeAudioGameDict.ContainsKey(pAudios[j]))
                    {
                        AudioClip pAudioClip = NManagerResources2.Load<AudioClip>(NConstValue.AudioGame + "/" + pAudios[j]);

                        if (pAudioClip != null)
                        {
                            m_pBakeAudioGameDict.Add(pAudios[j], new SAudioStruct(pAudioClip, m_pAudioList[k]));
                        }
                        else
                        {
                            NDebug.LogError("can not load audio {0}", NConstValue.AudioGame + "/" + pAudios[j]);
                        }
                    }
                    // Stops at the first info entry with a matching name, so later entries with
                    // the same name are never used.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Loads the selected level's normal and boss tracks from the BGM folder and bakes the warning
    /// sound. A missing track name logs an error and leaves that clip field as it was.
    /// </summary>
    public void BakeBGM()
    {
        if (!m_bPlayMusic)
            return;

        NMapInfo nMInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];

        if (!string.IsNullOrEmpty(nMInfo.NormalBGM))
        {
            m_pBGMClip = NManagerResources2.Load<AudioClip>(NConstValue.AudioBGM + "/" + nMInfo.NormalBGM);
        }
        else
        {
            NDebug.LogError("{0} has no NormalBGM!", NGlobal.MGame.SelectLevelID);
        }

        if (!string.IsNullOrEmpty(nMInfo.BossBGM))
        {
            m_pBossBGMClip = NManagerResources2.Load<AudioClip>(NConstValue.AudioBGM + "/" + nMInfo.BossBGM);
        }
        else
        {
            NDebug.LogError("{0} has no BossBGM!", NGlobal.MGame.SelectLevelID);
        }

        // Goes through the global reference, which Awake points at this instance.
        NGlobal.MAudio.BakeAudio(new string[] { NGlobal.ParameterInfo.WarningAudio });

    }

    /// <summary>
    /// Detaches clips from every source and clears the cache entry of each baked sound. The
    /// dictionary is emptied only after the loop, because removing entries while enumerating would
    /// throw.
    /// </summary>
    private void UnloadAll()
    {
        if (m_pBGM != null && m_pBGM.clip != null)
        {
            m_pBGM.clip = null;
        }

        if (m_pGames != null)
        {
            for (int i = 0; i < m_pGames.Length; ++i)
            {
                if (m_pGames[i] != null && m_pGames[i].Clip != null)
                {
                    m_pGames[i].Clip = null;
                }
            }
        }

        foreach (KeyValuePair<string, SAudioStruct> pKV in m_pBakeAudioGameDict)
        {
            NManagerResources2.ClearCached(NConstValue.AudioGame + "/" + pKV.Key);
        }

        m_pBakeAudioGameDict.Clear();
    }



    private void Awake()
    {
        // Registers this as the global audio manager and drops anything baked earlier before
        // reading the switches; nothing else in this class writes these flags.
        NGlobal.MAudio = this;
        UnloadAll();
        m_bPlayAudio = NGlobal.MGame.PopSetValue(JpushType.SOUND);
        m_bPlayMusic = NGlobal.MGame.PopSetValue(JpushType.MUSIC);
    }

    private void OnDestroy()
    {
        UnloadAll();
        NGlobal.MAudio = null;

        
    }

    private void Update()
    {
        if (m_bFadeOut)
        {
            // Volume falls linearly from 1 to 0 over BGMFadeOutTime; with a 2 s fade, it is 0.75
            // after 0.5 s.
            m_pBGM.volume = Mathf.Lerp(1.0f, 0.0f, m_fElapsedTime / NGlobal.ParameterInfo.BGMFadeOutTime);
            if (m_fElapsedTime > NGlobal.ParameterInfo.BGMFadeOutTime)
            {
                m_pBGM.volume = 1.0f;
                m_pBGM.clip = m_pNextClip;
                m_pBGM.Play();
                m_bFadeOut = false;
            }
            // The timer advances after the check, so the switch happens on the first frame after
            // the elapsed time exceeds the fade time.
            m_fElapsedTime += Time.deltaTime;
        }
    }

    /// <summary>
    /// Searches in three passes. First it takes an idle source already holding a clip of the same
    /// name, keeping its priority and volume. Next it takes any source with no clip or not playing
    /// and loads this sound into it. Last it takes the first source whose priority is at most the
    /// new sound's, even if that source is playing. Returns null when every source holds a higher
    /// priority.
    /// </summary>
    private NAudioSource FindUsableAudioSource(NAudioSource[] pSources, SAudioStruct pStruct)
    {
        for (int i = 0; i < pSources.Length; ++i)
        {
            if (pSources[i].Clip != null
                && !pSources[i].IsPlaying
                && pSources[i].Clip.name.Equals(pStruct.Clip.name))
            {
                return pSources[i];
            }
        }

        for (int i = 0; i < pSources.Length; ++i)
        {
            if (pSources[i].Clip == null
                || !pSources[i].IsPlaying)
            {
                SetAudioSource(pSources[i], pStruct.Info, pStruct.Clip);
                return pSources[i];
            }
        }

        for (int i = 0; i < pSources.Length; ++i)
        {
            if (pSources[i].Priority <= pStruct.Info.Priority)
            {
                SetAudioSource(pSources[i], pStruct.Info, pStruct.Clip);
                return pSources[i];
            }
        }

        return null;
    }

    private void SetAudioSource(NAudioSource pSource, NAudioInfo pAudioInfo, AudioClip pAudioClip)
    {
        pSource.Clip = pAudioClip;
        pSource.Priority = pAudioInfo.Priority;
        pSource.Volume = pAudioInfo.Volume;
    }
}
