/*
 * Shows scrolling barrage text by handing each new message to the first idle NBarrageItem among
 * the panel's children.
 */
using UnityEngine;

public class NUIBarrage : NViewBase
{
	public float heightUp = 300;
	public float heightDown = -200;
	public float speed = 3f;
	private NBarrageItem[] listItems;
	#region MonoBehaviour Functions
	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
		listItems = this.gameObject.GetComponentsInChildren<NBarrageItem>(true);
	}
	#endregion
	
	/// <summary>
	/// Children, inactive ones included, are fetched again on each call. If every item is playing,
	/// the text is dropped. An item flies from x 360 to x -800 at one random height, and the font
	/// size index is 0, 1 or 2.
	/// </summary>
	public void AddText(int index,int key)
	{
		listItems = this.gameObject.GetComponentsInChildren<NBarrageItem>(true);
		for(int i = 0;i<listItems.Length;i++)
		{
			if(!listItems[i].IsPlay)
			{
				float y = Random.Range(heightDown,heightUp);
				Vector3 start = new Vector3(360,y,0);
				Vector3 end = new Vector3(-800,y,0);
				listItems[i].item.color = NConstValue.gameColor[index];
				int ra = Random.Range(0,3);
				listItems[i].item.fontSize = NConstValue.gameFontSize[ra];
				listItems[i].SetText(key,speed,start,end);
				break;
			}
		}
	}
}
