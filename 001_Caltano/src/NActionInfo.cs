/// <summary>
/// Builds an action from an ID and a type by fetching the matching bolt, buff or ring record from
/// the global lists; only bolt actions copy Duration and DelayTime from their record.
/// </summary>
[System.Serializable]
public struct NActionInfo
{
	public int ID;
	public EActionType Type;
	public NBoltInfo BoltInfo;
	public NBuffInfo BuffInfo;
	public NRingInfo RingInfo;
	public float Duration;
	public float DelayTime;

	public NActionInfo(int iID, EActionType eType)
    {
		ID = iID;
		Type = eType;
		BoltInfo = null;
		BuffInfo = null;
		RingInfo = null;
		Duration = 0;
		DelayTime = 0;

		// Any other type leaves all three references null and both times at zero.
		switch(eType)
        {
		case EActionType.EAT_Bolt:
			BoltInfo = NGlobal.BoltInfoList[ID];
			Duration = BoltInfo.Duration;
			DelayTime = BoltInfo.DelayTime;
			break;
		case EActionType.EAT_Buff:
			BuffInfo = NGlobal.BuffInfoList[ID];
			break;
		case EActionType.EAT_Ring:
			RingInfo = NGlobal.RingInfoList[ID];
			break;
		}
	}
}
