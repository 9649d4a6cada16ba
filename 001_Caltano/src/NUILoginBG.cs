/*
 * Login background view. On login it plays the intro effects and hides the progress bar. Otherwise
 * it freezes the animation, shows the bar and registers UpdateProgress with NUpdateResource, which
 * then sets the bar and tip text for each resource update stage.
 */
using UnityEngine;

public class NUILoginBG : NViewBase {

	public Animation bgAnimation;

	public GameObject[] bgEffect;

	public UISlider loadProgress;

	public UILabel loadTip;

	private float downlength;

	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel (data);

		bool isLogin = data.Value<bool> ("IsLogin");
		downlength = 0;
		if(isLogin)
		{
			PlayEffect();
		}else{
			StopEffect ();
			// From here on NUpdateResource sends its stage changes to UpdateProgress.
			NUpdateResource.Instance.SetDelegate(UpdateProgress);
		}
	}

	/// <summary>
	/// The meaning of value depends on state. With StartDownloadResource it is the total byte
	/// count, which is stored for ShowKb. With DownloadResource and LoadLocalResource it is the
	/// fraction written to the bar. States not listed here are ignored.
	/// </summary>
	public void UpdateProgress(EUpdateResourceState state,float value)
	{
		switch(state)
		{
		case EUpdateResourceState.StartDownloadResource:
			downlength = value;
			loadProgress.value = 0;
			ShowKb (0);
			break;
		case EUpdateResourceState.LoadServerList:
		case EUpdateResourceState.LoadResourceList:
			loadTip.text = NManagerLanguage.TextByKeyAndValue("login_load_serverlist");
			loadProgress.value = 0;
			break;
		case EUpdateResourceState.DownloadResource:
			loadProgress.value = value;
			ShowKb(value);
			break;
		case EUpdateResourceState.LoadLocalResource:
			loadProgress.value = value;
			loadTip.text = NManagerLanguage.TextByKeyAndValue("login_load_package");
			break;
		}
	}

	/// <summary>
	/// Uses the same KB/MB arithmetic as the download panel; the size text is passed as the
	/// argument of the login_download language entry, not shown bare.
	/// </summary>
	private void ShowKb(float progress)
	{
		float plock = downlength * progress;
		long totalKb =(long )System.Math.Ceiling(downlength/1024.0f);
		long plockKb =(long )System.Math.Ceiling(plock/1024.0f);

		if(totalKb <= 1024)
		{
			string progressv = string.Format("({0} KB / {1} KB)",plockKb,totalKb);
			loadTip.text =  NManagerLanguage.TextByKeyAndValue("login_download",progressv);
		}
		else
		{
			float totalMb=totalKb/1024.0f;
			float plockMb = plockKb/1024.0f;
			string progressv = string.Format("({0} MB / {1} MB)",plockMb.ToString("f2"),totalMb.ToString("f2"));
			loadTip.text = NManagerLanguage.TextByKeyAndValue("login_download",progressv);
		}
	}

	public void PlayEffect()
	{
		for(int i=0;i<bgEffect.Length;++i)
		{
			bgEffect[i].SetActive(true);
		}
		bgAnimation["LoginAnimation"].time = 0;
		bgAnimation["LoginAnimation"].speed = 1;

		loadProgress.gameObject.SetActive(false);
	}
	
	public void StopEffect()
	{
		for(int i=0;i<bgEffect.Length;++i)
		{
			bgEffect[i].SetActive(false);
		}
		// Speed 0 and a Sample at time 0 hold the animation on its first frame.
		bgAnimation["LoginAnimation"].time = 0;
		bgAnimation["LoginAnimation"].speed = 0;
		bgAnimation.Sample();

		loadProgress.gameObject.SetActive(true);
	}
}
