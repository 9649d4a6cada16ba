/*
 * Formats two intent numbers, "_number1" and "_number2", with one of two language texts. The first
 * index is used when the first number is smaller, e.g. 3 and 5, and the second otherwise.
 */
using UnityEngine;

/// <summary>
/// 数字相关设置
/// </summary>
public class NEventNumber2 : NTreeLeaf
{
    public UILabel label;
    public int numberTextIndex1;
    public int numberTextIndex2;

    protected override void TreeData(string eventKey, object intentData)
    {
        NIntent intent = intentData as NIntent;
        int param1 = intent.Value<int>("_number1");
        int param2 = intent.Value<int>("_number2");
        if (param1 < param2)
        {
            label.text = NManagerLanguage.TextByKeyAndValue(numberTextIndex1, param1, param2);
        }
        else
        {
            label.text = NManagerLanguage.TextByKeyAndValue(numberTextIndex2, param1, param2);
        }
    }
}
