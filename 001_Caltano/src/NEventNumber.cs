/*
 * Lays out the star row and level name of a level panel from a level info id sent by the tree. The
 * tens give the star count and the last digit picks the layout.
 */
using UnityEngine;

/// <summary>
/// NEventNumber.
/// </summary>
public class NEventNumber : NTreeLeaf
{
    public UISprite[] eventSprite;//当前页面-需要几颗星
    public UILabel levelName;

    #region implemented abstract members of NTreeLeaf
    protected override void TreeData(string eventKey, object data)
    {
        int levelInfoId = System.Convert.ToInt32(data);
        // e.g. 31 gives 3 stars and layout digit 1; 30 gives 3 stars and digit 0.
        int number = levelInfoId / 10;
        int index = levelInfoId % 10;

        switch (NGlobal.MGame.SelectLevelType)
        {
            case com.norbelio.common.proto.client.LevelType.LT_Content:
            case com.norbelio.common.proto.client.LevelType.LT_Daily:
            case com.norbelio.common.proto.client.LevelType.LT_Arena:
                //显示星星
                for (int i = 0; i < eventSprite.Length; ++i)
                {
                    // Stars before the count are shown, e.g. with 3 the first three of the array.
                    eventSprite[i].gameObject.SetActive(i < number);
                }

                for (int i = 0; i < eventSprite.Length; ++i)
                {
                    // Layout digit 1 hides the star row holders and centers the name; any other
                    // digit keeps them and moves the name left.
                    eventSprite[i].gameObject.transform.parent.gameObject.SetActive(index != 1);
                }

                if(index == 1)
                {
                    levelName.pivot = UIWidget.Pivot.Center;      //让levelName居中
                    levelName.transform.localPosition = new Vector3(0, 359, 0);
                }
                else
                {
                    levelName.pivot = UIWidget.Pivot.Left;        //让levelName靠左
                    levelName.transform.localPosition = new Vector3(-206, 359, 0);
                }
                break;

            // These level types hide every star and its holder and center the name; a level type
            // in neither case list leaves the panel unchanged.
            case com.norbelio.common.proto.client.LevelType.LT_None:
            case com.norbelio.common.proto.client.LevelType.LT_Elite:
            case com.norbelio.common.proto.client.LevelType.LT_Activity:
            case com.norbelio.common.proto.client.LevelType.LT_Tower:
            case com.norbelio.common.proto.client.LevelType.LT_Pvp:
                
                levelName.pivot = UIWidget.Pivot.Center;      //让levelName居中
                levelName.transform.localPosition = new Vector3(0,359,0);
                
                //隐藏星星
                for (int i = 0; i < eventSprite.Length; ++i)
                {
                    eventSprite[i].gameObject.SetActive(false);
                }

                for (int i = 0; i < eventSprite.Length; ++i)
                {
                    eventSprite[i].gameObject.transform.parent.gameObject.SetActive(false);
                }
                break;
        }      
    }
    #endregion
}
