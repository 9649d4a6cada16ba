/*
 * On Start, formats the localized text for Key with Count once and writes it to every label; later
 * changes to Count are not shown.
 */
using UnityEngine;

public class NEventBuyDes : MonoBehaviour
{
    /// <summary>
    /// 文本组件
    /// </summary>
    public UILabel[] Labels;

    /// <summary>
    /// 本地化文本键值，eg:"art_buy_count"
    /// </summary>
    public string Key;

    /// <summary>
    /// 要填充的数据
    /// </summary>
    public int Count;

    void Start()
    {
        string text = NManagerLanguage.TextByKeyAndValue(Key, Count);
        for (int i = 0; i < Labels.Length; i++)
        {
            Labels[i].text = text;
        }
    }
}
