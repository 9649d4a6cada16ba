/*
 * Holds one timed event row: sort order, type, sub-type, level IDs, a start/end window and a daily
 * count. LoadData parses the level list and the two time strings. The time checks compare the
 * zone-shifted StartTime and EndTime with NGlobal.MGame.ServerTime. The hour-and-minute formatters
 * shift the times back for display.
 */
using System;
using System.Collections.Generic;

public class NSysBecomeConfig : NDataElement
{
	private int m_sortLine = 0;
	private int m_type = 0;
	private int m_subtype = 0;
	private List<int> m_sysLevelIds = new List<int>();
	private int m_startTime = 0;
	private int m_endTime = 0;
	private int m_daily_count = 0;

	public int SortLine {
		get {
			return m_sortLine;
		}
		set {
			m_sortLine = value;
		}
	}

	public int Type {
		get {
			return m_type;
		}
		set {
			m_type = value;
		}
	}

	public int SubType {
		get {
			return m_subtype;
		}
		set {
			m_subtype = value;
		}
	}

	public bool IsZhuBo {
		get {
			return Type == 9;
		}
	}

	public bool IsEmegent {
		get {
			return SubType == 1;
		}
	}

	public List<int> SysLevelId {
		get {
			return m_sysLevelIds;
		}
	}

	/// <summary>
	/// Throws if SYS_LEVEL_ID produced no IDs, and BossId depends on this value.
	/// </summary>
	public int FirstLevelId {
		get {
			return m_sysLevelIds [0];
		}
	}

	public int StartTime {
		get {
			// The parsed timestamp minus NSyncTimer.ServerTimeZoneSeconds; an empty START_TIME
			// leaves the raw value at 0.
			return m_startTime - NSyncTimer.ServerTimeZoneSeconds;
		}
	}

	public int EndTime {
		get {
			return m_endTime - NSyncTimer.ServerTimeZoneSeconds;
		}
	}

	public int DailyCount {
		get {
			return m_daily_count;
		}
		set {
			m_daily_count = value;
		}
	}

	public override void LoadData (NCSVElement pLevelElement)
	{
		m_iID = NCSVHelper.ReadOneTag ("ID", pLevelElement, m_iID);
		m_sElementName = m_iID.ToString ();
		m_sortLine = NCSVHelper.ReadOneTag ("SORT_LINE", pLevelElement, m_sortLine);
		m_type = NCSVHelper.ReadOneTag ("TYPE", pLevelElement, m_type);
		m_subtype = NCSVHelper.ReadOneTag ("SUB_TYPE", pLevelElement, m_subtype);
		string syslevelid = string.Empty;
		syslevelid = NCSVHelper.ReadOneTag ("SYS_LEVEL_ID", pLevelElement, syslevelid);
		// IDs are separated by semicolons. Empty pieces, such as one after a trailing ';', are
		// skipped, and Convert.ToInt32 throws on a non-numeric piece.
		string[] syslevelid_seg = syslevelid.Split (';');
		foreach (string bb in syslevelid_seg) {
			if (string.IsNullOrEmpty (bb) == false)
				m_sysLevelIds.Add (Convert.ToInt32 (bb));
		}
		string starttime = string.Empty;
		starttime = NCSVHelper.ReadOneTag ("START_TIME", pLevelElement, starttime);
		if (!string.IsNullOrEmpty (starttime)) {
			m_startTime = NUtils.GetTimestampsByString (starttime);
		}
	
		string endtime = string.Empty;
		endtime = NCSVHelper.ReadOneTag ("END_TIME", pLevelElement, endtime);
		if (!string.IsNullOrEmpty (endtime)) {
			m_endTime = NUtils.GetTimestampsByString (endtime);
		}
		m_daily_count = NCSVHelper.ReadOneTag ("DAILY_COUNT", pLevelElement, m_daily_count);
	}
	
	public bool IsComing ()
	{
		// True only before the window starts, given StartTime <= EndTime. At exactly EndTime,
		// IsOver and IsOpen are both true, so this returns false.
		return !IsOver () && !IsOpen ();
	}

	public bool IsOver ()
	{
		return EndTime <= NGlobal.MGame.ServerTime ();
	}

	public bool IsOpen ()
	{
		int time = NGlobal.MGame.ServerTime ();
		return time >= StartTime && time <= EndTime;
	}

	public bool IsToday ()
	{
		// The day starts at now minus ServerDayTime plus 18000 seconds, moved back one day when
		// IsSecondDay is true. The event counts as today only if its whole window lies between
		// that start and one day later.
		int zeroTime = NGlobal.MGame.ServerTime () - NGlobal.MGame.ServerDayTime () + 18000;
		if (NGlobal.MGame.IsSecondDay ())
			zeroTime -= NConstValue.OneDay;
		int deadTime = zeroTime + NConstValue.OneDay;
		return zeroTime <= StartTime && EndTime <= deadTime;
	}

	/// <summary>
	/// 活动是否为明天的活动
	/// </summary>
	/// <returns><c>true</c>, if tomorrow was ised, <c>false</c> otherwise.</returns>
	public bool IsTomorrow ()
	{
		// Same window as IsToday, shifted forward by one day.
		int zeroTime = NGlobal.MGame.ServerTime () - NGlobal.MGame.ServerDayTime () + NConstValue.OneDay + 18000;
		if (NGlobal.MGame.IsSecondDay ())
			zeroTime -= NConstValue.OneDay;
		int deadTime = zeroTime + NConstValue.OneDay;
		return StartTime >= zeroTime && EndTime <= deadTime;
	}
	/// <summary>
	/// 开启的结束倒计时
	/// </summary>
	/// <returns>The left time.</returns>
	public int OpenLeftTime ()
	{
		if (IsOpen ()) {
			int timeLeft = EndTime - NGlobal.MGame.ServerTime ();
			return timeLeft;
		}
		return 0;
	}
	/// <summary>
	/// 未开启的开始倒计时
	/// </summary>
	/// <returns>The next time.</returns>
	public int OpenNextTime ()
	{
		if (IsComing ()) {
			int timeLeft = StartTime - NGlobal.MGame.ServerTime ();
			return timeLeft;
		}
		return 0;
	}


	public int BossId ()
	{
		// Boss of the first listed level, taken as the first monsterBoss entry of that level's map
		// info.
		NMapInfo mapInfo = NGlobal.MapInfoList [FirstLevelId];
		return mapInfo.monsterBoss [0];
	}

	public string StartHourAndMin ()
	{
		int startSecond = StartTime + NSyncTimer.ServerTimeZoneSeconds;
		// Adds the zone offset back, then takes hours mod 24 and minutes mod 60; a raw value of
		// 47100 seconds gives "13:05".
		return string.Format ("{0:D2}:{1:D2}", startSecond / 3600 % 24, startSecond / 60 % 60);
	}

	public string EndHourAndMin ()
	{
		int endSecond = EndTime + NSyncTimer.ServerTimeZoneSeconds;
		return string.Format ("{0:D2}:{1:D2}", endSecond / 3600 % 24, endSecond / 60 % 60);  
	}
}
