/*
 * Switches the in-game barrage on and off and updates the toggle button's text and colour to
 * match.
 */
using UnityEngine;

public class NUIBarrageSelect : NViewBase 
{
	public GameObject	barrageObj;
	public UILabel showBtn;
	private bool canbarrage = true;
	#region MonoBehaviour Functions
	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
		barrageObj.SetActive(true);
		canbarrage = true;
		
	}
	#endregion

	public void ClickCanBarrage()
	{
		// Each click flips the state. Turning it off also closes this select panel through
		// ClickClose; turning it on leaves the panel open.
		canbarrage = !canbarrage;
		barrageObj.SetActive(canbarrage);
		if(!canbarrage)
		{
			showBtn.text = NManagerLanguage.TextByKeyAndValue(407);
			showBtn.color = new Color(0.02745098f, 0.49019608f, 0.22352941f);
			ClickClose();
			NContainerGame.Instance.SetBarrage(false);
		}
		else
		{
			showBtn.text = NManagerLanguage.TextByKeyAndValue(300);
			showBtn.color = new Color(0.7058824f, 0.03137255f, 0f);
			NContainerGame.Instance.SetBarrage(true);
		}
	}
	public void ClickClose()
	{
        NContainerGame.Instance.SetBarrageSelect(false);
	}
}
