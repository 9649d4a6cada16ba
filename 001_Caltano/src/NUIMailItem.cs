/*
 * Sets a mail attachment's count text, and sets the icon to a sprite named by a fixed prefix plus
 * the type number.
 */
using UnityEngine;

public class NUIMailItem : MonoBehaviour
{
	public UISprite m_icon;
	public UILabel m_count;

	public void GetCurrencyCount(int count){
		m_count.text = count.ToString ();
	}
	public void GetCurrencyIcon(int _type){
		string spriteptah = string.Format("c2ic0{0}", _type.ToString());
		m_icon.spriteName = spriteptah;
	}
}
