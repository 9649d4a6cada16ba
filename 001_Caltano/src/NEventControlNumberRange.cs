/*
 * A numeric stepper bounded by _minNumber and _maxNumber from the tree. Every change goes through
 * Number, which redraws the label as "n / max" and pushes the value under eventNumberChange.
 */
using System;

/// <summary>
/// 控制数量
/// </summary>
public class NEventControlNumberRange : NTreeLeaf
{
    public UILabel label;
    public string eventNumberChange;
    public int m_numberStep = 1;

    private int m_numberMax;
    private int m_numberMin;

    private int m_number;
    private int Number
    {
        get {
            return m_number;
        }
        set {
            m_number = value;
            label.text = string.Format("{0} / {1}", m_number, m_numberMax);

            // push 出现在数值数据...
            Push(eventNumberChange, Number);
        }
    }

    public void ButtonAdd()
    {
        // A step that would pass a bound is dropped, not clamped: with max 10 and step 3, a value
        // of 9 stays 9, while ToMax jumps to 10.
        if (Number + m_numberStep <= m_numberMax)
        {
            Number += m_numberStep;
        }
    }

    public void ButtonSub()
    {
        if (Number - m_numberStep >= m_numberMin)
        {
            Number -= m_numberStep;
        }
    }

    public void ToMax()
    {
        Number = m_numberMax;
    }

    private void SetData()
    {
        // The max must be read before Number is set, since the setter writes it into the label.
        m_numberMax = Convert.ToInt32(Value("_maxNumber"));
        m_numberMin = Convert.ToInt32(Value("_minNumber"));

        // Each tree data resets the value to the minimum and pushes it.
        Number = m_numberMin;
    }

    protected override void TreeData(String eventKey, object data)
    {
        SetData();
    }
}
