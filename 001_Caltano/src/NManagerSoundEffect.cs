/*
 * Plays UI, game, background, hero and guide clips from one MonoBehaviour whose instance is
 * published in Awake. Clips are loaded by resource path on first use through NManagerResources2
 * and cached: the inspector-listed common sounds in an NIntent keyed by UsuallySound, and named
 * sounds in a dictionary keyed by full path, which ClearSound empties. Each play method returns at
 * once when OpenSound is false, a flag Start reads from a saved setting. Most clips play through
 * NGUITools.PlaySound; hero sounds use the assigned heroSource, and guide sounds reuse their own
 * source.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;

/// <summary>
/// Inspector entry pairing a UsuallySound key with a clip file name under NConstValue.AudioUI; clip
/// is filled lazily by GetUsuallySound.
/// </summary>
[Serializable]
public class SoundClip
{
	public UsuallySound type;

	public string clipName;

	[HideInInspector]
	public AudioClip clip;
}
public class NManagerSoundEffect : MonoBehaviour
{
	/// <summary>
	/// Filled in the inspector and emptied in Start once its entries are pushed into usuallyIntent,
	/// so reading it after Start yields nothing.
	/// </summary>
	public List<SoundClip> ListUsuallySound = new List<SoundClip>();

	private bool _openSound = true;

	protected static NManagerSoundEffect _instance;

	[HideInInspector]
	public float volume = 1f;

	[HideInInspector]
	public float pitch = 1f;

	public AudioSource heroSource;

	private AudioSource guideAudioSource;

	private AudioSource normalAudioSource;

	/// <summary>
	/// Common sounds keyed by UsuallySound type, built in Start and read by GetUsuallySound.
	/// </summary>
	private NIntent usuallyIntent = new NIntent();

	/// <summary>
	/// Clip cache keyed by full resource path; PlayGameSound and PlayerHeroSound share the
	/// AudioGame prefix and so share entries, while the same name under AudioUI or AudioBGM gets
	/// its own entry.
	/// </summary>
	private Dictionary<string, AudioClip> tempIntent = new Dictionary<string, AudioClip>();

	private Dictionary<string, AudioSource> cashSource = new Dictionary<string, AudioSource>();

	public bool OpenSound
	{
		get
		{
			return this._openSound;
		}
		set
		{
			this._openSound = value;
		}
	}

	public static NManagerSoundEffect Instance
	{
		get
		{
			return NManagerSoundEffect._instance;
		}
	}

	/// <summary>
	/// The setter keeps only the first source assigned, so later play results are dropped and
	/// SetStopSoundBySoundName acts on that first source until ClearSound resets the field.
	/// </summary>
	private AudioSource NormalAudioSource
	{
		get
		{
			return this.normalAudioSource;
		}
		set
		{
			if (this.normalAudioSource == null)
			{
				this.normalAudioSource = value;
			}
		}
	}

	private void Awake()
	{
		NManagerSoundEffect._instance = this;
	}

	private void Start()
	{
		this.OpenSound = NGlobal.MGame.PopSetValue(JpushType.OPEN_EFFECT);
		for (int i = 0; i < this.ListUsuallySound.Count; i++)
		{
			try
			{
				// If Push throws for an entry, the error is logged with its type and the loop goes
				// on with the next entry.
				this.usuallyIntent.Push(this.ListUsuallySound[i].type, this.ListUsuallySound[i]);
			}
			catch
			{
				NDebug.LogError("NManagerSoundEffect error! ListUsuallySound[i].type = {0}", new object[]
				{
					this.ListUsuallySound[i].type
				});
			}
			this.ListUsuallySound[i].clip = null;
		}
		this.ListUsuallySound.Clear();
	}

	public AudioClip GetUsuallySound(UsuallySound type)
	{
		// Returns the clip cached on the SoundClip when present, otherwise loads AudioUI/clipName
		// and stores the result; a failed load stores null, so the next call tries the load again.
		SoundClip soundClip = this.usuallyIntent.Value<SoundClip>(type);
		if (soundClip.clip != null)
		{
			return soundClip.clip;
		}
		string clipName = soundClip.clipName;
		string path = NConstValue.AudioUI + "/" + clipName;
		AudioClip clip = NManagerResources2.LoadOne<AudioClip>(path);
		soundClip.clip = clip;
		return soundClip.clip;
	}

	public void PlayUsuallySound(UsuallySound type)
	{
		if (!this.OpenSound)
		{
			return;
		}
		AudioClip usuallySound = this.GetUsuallySound(type);
		// AudioClip's implicit bool conversion skips a clip that failed to load.
		if (usuallySound)
		{
			this.NormalAudioSource = NGUITools.PlaySound(usuallySound, this.volume, this.pitch);
		}
	}

	public void PlaySound(string soundname)
	{
		if (!this.OpenSound)
		{
			return;
		}
		string path = NConstValue.AudioUI + "/" + soundname;
		AudioClip clip;
		// Example: PlaySound("click") builds AudioUI/click, loads it once and reuses the cached
		// clip on later calls; a missing clip is logged and not cached, so each call retries the
		// load.
		if (!this.tempIntent.ContainsKey(path))
		{
			clip = NManagerResources2.LoadOne<AudioClip>(path);
			if (clip == null)
			{
				NDebug.LogError("PlaySound error! {0} is null", new object[]
				{
					soundname
				});
				return;
			}
			this.tempIntent.Add(path, clip);
		}
		else
		{
			clip = this.tempIntent[path];
		}
		this.NormalAudioSource = NGUITools.PlaySound(clip, this.volume, this.pitch);
	}

	public void PlayGameSound(string soundname)
	{
		if (!this.OpenSound)
		{
			return;
		}
		string path = NConstValue.AudioGame + "/" + soundname;
		AudioClip clip;
		if (!this.tempIntent.ContainsKey(path))
		{
			clip = NManagerResources2.LoadOne<AudioClip>(path);
			if (clip == null)
			{
				NDebug.LogError("PlaySound error! {0} is null", new object[]
				{
					soundname
				});
				return;
			}
			this.tempIntent.Add(path, clip);
		}
		else
		{
			clip = this.tempIntent[path];
		}
		this.NormalAudioSource = NGUITools.PlaySound(clip, this.volume, this.pitch);
	}

	public void PlayBGMSound(string soundname)
	{
		if (!this.OpenSound)
		{
			return;
		}
		string path = NConstValue.AudioBGM + "/" + soundname;
		AudioClip clip;
		if (!this.tempIntent.ContainsKey(path))
		{
			clip = NManagerResources2.LoadOne<AudioClip>(path);
			if (clip == null)
			{
				NDebug.LogError("PlaySound error! {0} is null", new object[]
				{
					soundname
				});
				return;
			}
			this.tempIntent.Add(path, clip);
		}
		else
		{
			clip = this.tempIntent[path];
		}
		this.NormalAudioSource = NGUITools.PlaySound(clip, this.volume, this.pitch);
	}

	public void SetStopSoundBySoundName(string soundName)
	{
		// The sound name is ignored; this stops whatever source NormalAudioSource holds.
		if (this.normalAudioSource != null)
		{
			this.NormalAudioSource.Stop();
		}
	}

	public void PlayerHeroSound(string soundname)
	{
		if (!this.OpenSound)
		{
			return;
		}
		string path = NConstValue.AudioGame + "/" + soundname;
		AudioClip clip;
		if (!this.tempIntent.ContainsKey(path))
		{
			clip = NManagerResources2.LoadOne<AudioClip>(path);
			if (clip == null)
			{
				NDebug.LogError("PlaySound error! {0} is null", new object[]
				{
					soundname
				});
				return;
			}
			this.tempIntent.Add(path, clip);
		}
		else
		{
			clip = this.tempIntent[path];
		}
		// Stopping first cuts off the previous hero clip so only one plays at a time; heroSource
		// must be assigned in the inspector.
		this.heroSource.Stop();
		this.heroSource.PlayOneShot(clip);
	}

	public void PlayGuideSound(string guidename)
	{
		if (!this.OpenSound)
		{
			return;
		}
		string path = NConstValue.AudioGuide + "/" + guidename;
		AudioClip audioClip;
		if (!this.tempIntent.ContainsKey(path))
		{
			// Unlike the other play methods, a failed load is cached as null here, so that guide
			// sound stays silent until ClearSound empties the cache.
			audioClip = NManagerResources2.LoadOne<AudioClip>(path);
			this.tempIntent.Add(path, audioClip);
		}
		else
		{
			audioClip = this.tempIntent[path];
		}
		if (audioClip != null)
		{
			// The first guide clip creates the guide source through PlaySound; later clips stop it
			// and play on that same source.
			if (this.guideAudioSource == null)
			{
				this.guideAudioSource = NGUITools.PlaySound(audioClip, this.volume, this.pitch);
			}
			else
			{
				this.guideAudioSource.Stop();
				this.guideAudioSource.PlayOneShot(audioClip);
			}
		}
	}

	public void ClearSound()
	{
		// Dropping the source references lets the next play calls store new sources; the common
		// sounds in usuallyIntent are kept.
		this.guideAudioSource = null;
		this.normalAudioSource = null;
		this.tempIntent.Clear();
	}
}
