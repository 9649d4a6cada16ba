/*
 * Table of NBuffInfo records read under the "BuffInfo" element tag, with m_bID set before the base
 * load.
 */
using com.norbelio.common.proto.client;

public class NBuffInfoList : NData<NBuffInfo>
{
	public override string GetFileName()
    {
		return string.Empty;
	}
	
	public override string GetElementTagName()
    {
		return "BuffInfo";
	}
	
	public override void Load(string sStr)
    {
		m_bID = true;
		base.Load(sStr);
	}
}
