using UnityEngine;

/// <summary>
/// IsSupportRPBroadcast reports whether recording and streaming are available at all. The start,
/// pause, resume and finish calls take no arguments, so stream state lives in the implementation
/// and is reported by IsBroadcasting.
/// </summary>
public interface NBroadcast {
	/// <summary>
	/// Determines whether this instance is support rp broadcast. 是否支持录屏与直播
	/// </summary>
	/// <returns><c>true</c> if this instance is support rp broadcast; otherwise, <c>false</c>.</returns>
	bool IsSupportRPBroadcast ();

	/// <summary>
	/// Determines whether this instance is broadcasting. 是否正在直播
	/// </summary>
	/// <returns><c>true</c> if this instance is broadcasting; otherwise, <c>false</c>.</returns>
	bool IsBroadcasting ();

	/// <summary>
	/// 显示直播窗口
	/// </summary>
	/// <param name="x">窗口左上角的x坐标.</param>
	/// <param name="y">窗口左上角的y坐标.</param>
	void ShowBrodacastView(float x, float y);

	/// <summary>
	/// Starts the broadcast. 开始直播
	/// </summary>
	void StartBroadcast ();

	/// <summary>
	/// Pauses the broadcast. 暂停录直播
	/// </summary>
	void PauseBroadcast ();

	/// <summary>
	/// Resumes the broadcast. 继续录直播
	/// </summary>
	void ResumeBroadcast ();

	/// <summary>
	/// Finishes the broadcast. 完成录直播
	/// </summary>
	void FinishBroadcast ();
}
