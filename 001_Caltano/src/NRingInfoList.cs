/*
 * Table of NRingInfo records read under the "RingInfo" element tag, with m_bID set before the base
 * load.
 */
using com.norbelio.common.proto.client;

public class NRingInfoList : NData<NRingInfo>
{
	public override string GetFileName()
    {
		return string.Empty;
	}
	
	public override string GetElementTagName()
    {
		return "RingInfo";
	}
	
	public override void Load(string sStr)
    {
		m_bID = true;
		base.Load(sStr);
	}
}
