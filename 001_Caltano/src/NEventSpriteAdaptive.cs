/*
 * Sets a background sprite's height from an item count, allowing two items per row.
 */
using UnityEngine;

public class NEventSpriteAdaptive : NTreeLeaf
{
	//平均每行两个物品
	
	//每行的高度，第一行
	public float height1;
	
	//从第二行开始每行的高度增量
	public float heightIncrement;
	
	//背景图片
	public UISprite sprite;
	
	protected override void TreeData (string eventKey, object data) {
		int count = System.Convert.ToInt32(data);
		
		NDebug.Log("SpriteAdaptivie : {0}", count);
		
		//默认有两个物品，且排列在同一行
		float newHeight = height1;
		// Rounds the row count up, e.g. 5 items give 2 + 1 = 3 rows and a height of height1 + 2 ×
		// heightIncrement; 0 items keep height1.
		int rowNumber = count/2 + count % 2;
		//然后以每个阶段两个物品为标准
		if(rowNumber > 1) {
			newHeight += (rowNumber - 1) * heightIncrement;
		}
		
		sprite.height = (int)newHeight;
		
	}
}
