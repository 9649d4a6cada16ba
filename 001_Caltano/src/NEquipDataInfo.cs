/*
 * Builds, for one owned card, parallel lists describing its six equipment slots from config and
 * inventory data. CheckData clears and refills all lists so that index i in each list describes
 * the same slot in config order. IsCanQualityUp then reports whether every slot is in the worn
 * state, and curCardLevel holds just the card's level.
 */
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NEquipDataInfo 
{
	/// <summary>
	/// Parallel lists indexed by slot, each given exactly one entry per slot by CheckData.
	/// </summary>
	public List<EquipType> equipType = new List<EquipType>();
	public List<string> spriteIcon = new List<string>();
	public List<int> qualityIcon = new List<int>();
	public List<NSysItemInfo> itemInfo = new List<NSysItemInfo>();
	public List<int> curCardLevel = new List<int>();
	public List<int> rankLimit = new List<int>();
	public List<string> tipText = new List<string>();
	public List<string> signText = new List<string>();
	public List<Color> textColor = new List<Color>();

	private Color[] defaultcolors = new Color[]{
		new Color(135/255.0f,232/255.0f,127/255.0f),
		new Color(1.0f,230/255.0f,94/255.0f)
	};
	
	/// <summary>
	/// An empty list also gives true, so before any successful CheckData this answers true.
	/// </summary>
	public bool IsCanQualityUp(){
		for (int i = 0; i < equipType.Count; i++) {
			if(equipType[i] != EquipType.EquipType_5)
				return false;
		}
		return true;
	}

	public bool CheckData(com.norbelio.common.proto.client.OwnedCardInfo cardinfo){
		List<ConfigValue> configvalue = NGlobal.ActorItemConfigList.GetValue(cardinfo.ActorId,cardinfo.Quality);
		if (configvalue == null) {
			NDebug.LogError("NEquipDataInfo CheckData Error! config == null! m_pOwnedCardInfo.ActorId = "+cardinfo.ActorId + "  m_pOwnedCardInfo.Quality = " + cardinfo.Quality);
			return false;
		}
		// Any count other than six is rejected before the lists are cleared, so data from an
		// earlier call survives a failed check.
		if (configvalue.Count != 6) {
			NDebug.LogError("NEquipDataInfo CheckData Error! config.Count == 6! m_pOwnedCardInfo.ActorId = "+cardinfo.ActorId + "  m_pOwnedCardInfo.Quality = " + cardinfo.Quality);
			return false;
		}
		equipType.Clear();
		spriteIcon.Clear();
		qualityIcon.Clear();
		itemInfo.Clear();
		rankLimit.Clear();
		tipText.Clear();
		signText.Clear();
		textColor.Clear();
		curCardLevel.Clear();
		for (int i = 0; i < configvalue.Count; i++) {
			ConfigValue config = configvalue[i];
			bool isWear = false;
			// A slot counts as worn when its config seq appears in the card's equipped sequence
			// list.
			for (int j = 0; j < cardinfo.EquipedItemSeq.SeqCount; j++) {
				if(config.seq == cardinfo.EquipedItemSeq.SeqList[j]){
					isWear = true;
					break;
				}
			}
			NSysItemInfo item = NGlobal.SysItemInfoList[config.itemid];
			if(isWear){
				equipType.Add(EquipType.EquipType_5);
				tipText.Add(string.Empty);//已装备
				signText.Add(string.Empty);
				textColor.Add(Color.white);
			}else{
				// Unworn slots are ranked: stuff in stock first, then ItemCanEquip, then neither;
				// the first two split on whether the card level reaches the item's RankLimit. For
				// example level 20 with RankLimit 30 and stuff in stock gives EquipType_1.
				StuffInfo info = NGlobal.MGame.GetStuffInfo(config.itemid);
				if(info != null && info.Count > 0){
					if(cardinfo.Level >= item.RankLimit){
						equipType.Add(EquipType.EquipType_4);
						tipText.Add(NManagerLanguage.TextByKeyAndValue(70));//已拥有碎片 可装备
						signText.Add("c2bg31");
						textColor.Add(defaultcolors[0]);
					}else{
						equipType.Add(EquipType.EquipType_1);
						tipText.Add(NManagerLanguage.TextByKeyAndValue(78));//等级不足又有碎片
						signText.Add("c2bg32");
						textColor.Add(defaultcolors[1]);
					}
				}else if(NGlobal.MGame.ItemCanEquip(config.itemid)){
					if(cardinfo.Level >= item.RankLimit){
						equipType.Add(EquipType.EquipType_3);
						tipText.Add(NManagerLanguage.TextByKeyAndValue(69));//可装备
						signText.Add("c2bg31");
						textColor.Add(defaultcolors[0]);
					}else{
						equipType.Add(EquipType.EquipType_2);
						tipText.Add(NManagerLanguage.TextByKeyAndValue(69));//不可装备
						signText.Add("c2bg32");
						textColor.Add(defaultcolors[0]);
					}
				}else{
					equipType.Add(EquipType.EquipType_0);
					tipText.Add(NManagerLanguage.TextByKeyAndValue(79));//无碎片
					signText.Add(string.Empty);
					textColor.Add(defaultcolors[1]);
				}
			}
			spriteIcon.Add(item.ResourceName);
			qualityIcon.Add(item.Quality);
			rankLimit.Add(item.RankLimit);
			itemInfo.Add(item);
		}
		// Added once per call rather than per slot, so this list holds a single entry after
		// success.
		curCardLevel.Add(cardinfo.Level);
		return true;
	}




}
