/*
 * Chooses which action button a stuff item shows, based on its item type; a stuff id that is not
 * found hides all three buttons.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventStuffButton : NTreeLeaf
{
	public GameObject buttonDetail;
	public GameObject buttonCompose;
	public GameObject buttonCheckupRune;
	
	private UIButton m_buttonDetail;
	
	/// <summary>
	/// Caches the detail button's UIButton so that TreeData can enable or disable it.
	/// </summary>
	private void Awake() {
		m_buttonDetail = buttonDetail.GetComponent<UIButton>();
	}
	
	protected override void TreeData(string eventKey, object data) {
		int stuffId = System.Convert.ToInt32(data);
		
		StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffId);
		if(stuffInfo == null) {
			buttonDetail.SetActive(false);
			buttonCompose.SetActive(false);
			buttonCheckupRune.SetActive(false);
		} else {
			NSysItemInfo itemInfo = NGlobal.SysItemInfoList[stuffInfo.ItemId];
			// Chips show only the compose button.
			if(itemInfo.ItemType == EItemType.EST_Chip) {
				buttonDetail.SetActive(false);
				buttonCheckupRune.SetActive(false);
				buttonCompose.SetActive(true);
			} else if(itemInfo.ItemType.Equals(EItemType.EST_NoCheckupRune)) {
				buttonDetail.SetActive(false);
				buttonCheckupRune.SetActive(true);
				buttonCompose.SetActive(false);
			} else if(itemInfo.ItemType.Equals(EItemType.EST_CheckupedRune)){
				buttonDetail.SetActive(true);
				m_buttonDetail.isEnabled = false;
				buttonCompose.SetActive(false);
				buttonCheckupRune.SetActive(false);
			}else {
				// The enabled flag is set again here because the same detail button may have been
				// disabled by an earlier identified rune.
				buttonDetail.SetActive(true);
				m_buttonDetail.isEnabled = true;
				buttonCheckupRune.SetActive(false);
				buttonCompose.SetActive(false);
			}
		}
	}
}
