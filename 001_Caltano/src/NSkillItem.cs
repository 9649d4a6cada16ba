/*
 * Holds a skill icon texture and a cooldown label.
 */
using UnityEngine;

public class NSkillItem : MonoBehaviour
{
	public UITexture skillItem;
	
	public UILabel skillCd;
}
