/*
 * Download progress panel that starts a transfer through NGlobal.MDownload2 when it opens. It
 * shows the bar and a size label while data arrives, moves on to login when the transfer succeeds,
 * and offers a way back to the login scene when it fails.
 */
using UnityEngine;
using System;

public class NUIDownload : NViewBase {

	public UILabel progressValue;

	public UISlider progressSlider;

	private long bytesleng = 0;

	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel (data);

		// Total size in bytes, passed in by whoever opens the panel, and used for the size label.
		bytesleng = data.Value<long> ("downloadLength");
		progressSlider.value = 0f;
		ShowKb (0);
		NGlobal.MDownload2.StartDown (delegate(float progress) {
			progressSlider.value = progress;
			ShowKb (progress);
		},(success)=>{
			if(success)
			{
				ShowKb(1);
				progressSlider.value = 1;
				NGlobal.MScene.HandleLogin();
			}else{
				// Failure shows message 462 with one button, which goes back to the login scene.
				NViewContainerBase.Instance.CreateInfo(462,EMessageType.EMT_ONEBTN,()=>{
					NGlobal.MScene.OpenLoginScene();
				},null);
			}

		});
	}

	/// <summary>
	/// Converts a fraction of the total into a size label. The unit is chosen from the total alone,
	/// so it stays the same for the whole download. For 3,145,728 bytes at 0.5: totalKb is 3072,
	/// above 1024, so the label is (1.50 MB / 3.00 MB).
	/// </summary>
	private void ShowKb(double progress)
	{
		double plock = bytesleng * progress;
		long totalKb =(long )Math.Ceiling(bytesleng/1024.0f);
		long plockKb =(long )Math.Ceiling(plock/1024.0f);

		if(totalKb <= 1024)
		progressValue.text = string.Format("({0} KB / {1} KB)",plockKb,totalKb);
		else
		{
			float totalMb=totalKb/1024.0f;
			float plockMb = plockKb/1024.0f;
			progressValue.text = string.Format("({0} MB / {1} MB)",plockMb.ToString("f2"),totalMb.ToString("f2"));
		}
	}

}
