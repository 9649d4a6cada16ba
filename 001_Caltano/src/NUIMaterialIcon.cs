/*
 * Fills an item icon with its texture, quality frame and count, reading item data from
 * NGlobal.SysItemInfoList by id.
 */
using com.norbelio.common.proto.client;
using LuaInterface;
using NORBELIO;
using UnityEngine;

/// <summary>
/// 碎片等显示
/// </summary>
public class NUIMaterialIcon : MonoBehaviour
{
    public UITexture iconSprite;
    public UISprite qualitySprite;
    public UILabel Count;

    public void SetItemId(int itemId)
    {
        // The id must exist in the item table; both this lookup and the one in SetShowMaterialIocn
        // index it directly.
        NSysItemInfo item = NGlobal.SysItemInfoList[itemId];
        //显示icon
        SetShowMaterialIocn(itemId);
        //显示品级
        SetMaterialQuality(item.Quality);
    }

    public void SetShowMaterialIocn(int id)
    {
        NSysItemInfo info = NGlobal.SysItemInfoList[id];
        iconSprite.mainTexture = NManagerGame.LoadStuffIcon(info.ResourceName);
    }

    public void SetMaterialCount(int count)
    {
        // Counts of 1 or less show nothing, so 1 is blank and 5 shows 5.
        if (count > 1)
        {
            Count.text = count.ToString();
        }
        else
        {
            Count.text = string.Empty;
        }
    }

    public void SetMaterialQuality(int quality)
    {
        qualitySprite.spriteName = NManagerGame.QualityNameByInt(quality);
    }

}
