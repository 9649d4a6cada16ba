/*
 * Holds the server's VIP shop state: whether the shop is shown, when that display ends, and
 * whether today's notice was sent. SetData copies these from a SyncVipShop message, showing the
 * shop only when the server flag is set and time remains, then calls IsSendVipMsg, which may force
 * the shop visible or ask the server again. Every assignment to isSyncShow broadcasts the new
 * value.
 */
using UnityEngine;
/// <summary>
/// description: VIP商店数据包
/// </summary>
public class NDataVipShopPackage : NDataPackage {
	private bool m_isSyncShow;
	private int m_endSecs;
	private bool m_isTodaySend;

	protected override void RequestData()
	{
		base.RequestData();
	}

	public override void ClearData ()
	{
		base.ClearData ();
	}

	public override void SetData (object pData)
	{
		base.SetData (pData);
		
		com.norbelio.common.proto.client.SyncVipShop vipShop = 
			pData as com.norbelio.common.proto.client.SyncVipShop;
		
		// The setter broadcasts the raw flag; the normalized value below broadcasts again.
		isSyncShow = vipShop.IsShow;
		endSecs = vipShop.EndSecs;
		if(isSyncShow && endSecs > 0)
		{
			isSyncShow = true;
		}else{
			isSyncShow = false;
		}
		isTodaySend = vipShop.IsSendToday;
		IsSendVipMsg();
	}

	/// <summary>
	/// show: VIP商店是否显示
	/// </summary>
	/// <value><c>true</c> if is sync show; otherwise, <c>false</c>.</value>
	public bool isSyncShow
	{
		get{return m_isSyncShow;}
		set
		{
			m_isSyncShow = value;
			NForestRoot.Broadcast ("_vipShopShow",  m_isSyncShow);
		}
	}
	/// <summary>
	/// endSecs: VIP商店显示结束时间
	/// </summary>
	/// <value>The end secs.</value>
	public int endSecs
	{
		get
		{return m_endSecs - NGlobal.MGame. ServerTime();}
		set 
		{
			// A positive value is a duration turned into an absolute end time; e.g. server time
			// 1000 and value 300 store 1300.
			if(value > 0)
			{
				m_endSecs = NGlobal.MGame.ServerTime() + value;
			}else{
				m_endSecs = value;
			}
		}
	}
	/// <summary>
	/// isTodaySend: 今天是否已发送
	/// </summary>
	/// <value><c>true</c> if is today send; otherwise, <c>false</c>.</value>
	public bool isTodaySend
	{
		get{return m_isTodaySend;}
		set{
			m_isTodaySend = value;
		}
	}
	/// <summary>
	/// 是否发送服务器消息查询VIP商店是否显示
	/// </summary>
	public void IsSendVipMsg()
	{
		int level = NGlobal.MGame.playerInfo.Level;
		com.norbelio.common.proto.client.SyncHeart reHeart = NGlobal.MGame.syncHeart;
		int iCostHearts = reHeart.CostHearts;

        int viplv = NGlobal.MGame.Vip.VipLevel;
		// A VIP level of 9 or more shows the shop without asking the server.
		if( viplv >= 9)
		{
			isSyncShow = true;
		}else if(!isSyncShow)
		{
			int lv = NGlobal.SysConfig.GetIntConfigValue("vip_shop_lv_limit");//levelRestrict
			int cost = NGlobal.SysConfig.GetIntConfigValue("vip_shop_hearts_limit");//costingHearts
			if(level >= lv && iCostHearts >= cost && !isTodaySend)
			{
				NDebug.Log("NRequest.RequestIsShowVipShop()");
				NRequest.RequestIsShowVipShop();
			}
		}
    }

}
