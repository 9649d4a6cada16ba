/*
 * Fills the attempt-count labels and tip text of a level panel according to the level type chosen
 * in NGlobal.MGame. Hell levels show remaining over max attempts, change the heading when none are
 * left and append a power note. Trial levels show the counts with the plain tip, and other types
 * hide the count labels. Every branch hides the reset button.
 */
using UnityEngine;
using System;
using com.norbelio.common.proto.client;

public class NTrialLabelGroup : MonoBehaviour {

	public UILabel haveCount;
	public UILabel haveCountNum;

	public GameObject resetBtn;

	public UILabel tipLabel;

	public void SetLabelsData(Int32 usednum,Int32 maxnum,Int32 power)
	{

		resetBtn.SetActive(false);

		haveCount.gameObject.SetActive(true);
		haveCountNum.gameObject.SetActive(true);
		if (NGlobal.MGame.SelectLevelType.Equals (LevelType.LEVEL_HELL)) {
			// With 5 attempts and 3 used, 2 are left and the heading is 421; with all 5 used the
			// heading becomes 423 and the count label is hidden.
			bool hasAmount=(maxnum-usednum>0);
			int labelID=hasAmount?421:423;
			haveCountNum.gameObject.SetActive(hasAmount);
			haveCount.text=NManagerLanguage.TextByKeyAndValue(labelID);
			haveCountNum.text=NManagerLanguage.TextByKeyAndValue(422,(maxnum-usednum),maxnum);
			haveCount.transform.localPosition=new Vector3(144,130,0);
			haveCountNum.transform.localPosition=new Vector3(273,130,0);
			string powerLabel=string.Empty;
			// A power of 1 or less adds no suffix; 2 uses fixed text 445; above 2 passes the value
			// into text 446.
			if(power==2)
			{
				powerLabel=NManagerLanguage.TextByKeyAndValue(445);
			}
			else if(power>2)
			{
				powerLabel=NManagerLanguage.TextByKeyAndValue(446,power);
			}
			string showstring = string.Format("{0} {1}",NManagerLanguage.TextByKeyAndValue(444),powerLabel);
			tipLabel.text = showstring;
		}
		else if (NGlobal.MGame.SelectLevelType.Equals (LevelType.LEVEL_TRIAL)) {
			haveCount.text=NManagerLanguage.TextByKeyAndValue(421);
			haveCountNum.text=NManagerLanguage.TextByKeyAndValue(422,(maxnum-usednum),maxnum);
			resetBtn.SetActive(false);
            haveCount.transform.localPosition = new Vector3(144, 130, 0);
            haveCountNum.transform.localPosition = new Vector3(273, 130, 0);
			tipLabel.text = NManagerLanguage.TextByKeyAndValue(444);
		}
		else
		{
			resetBtn.SetActive(false);
			haveCount.gameObject.SetActive(false);
			haveCountNum.gameObject.SetActive(false);
			tipLabel.text = NManagerLanguage.TextByKeyAndValue(444);
		}
	}
}
