/*
 * Shows one reward slot that starts as a closed box. On Show it plays a sound and a particle
 * burst, hides the box and scales the item icon up from zero. Init must run first: it sets isshow,
 * which both Show and the click tip require, and stores the item id the tip displays.
 */
using UnityEngine;
using System.Collections;

public class NUIProfitStuff : NTreeLeaf 
{
    //获得的东西
    public NUIWidgetStuff m_stuff;
    //装箱子的小框
    public UISprite box;
    //开箱子的小特效
    public ParticleSystem particle;

    public GameObject doubleObj;
    public UILabel[] doubleLabel;
    [HideInInspector]
    public bool isshow;

    //物品id，用来点击查看tip
    private int m_itemId;

    public Vector3 m_offset = Vector3.zero;

    //初始化显示
    public void Init(int itemid, int count)
    {
        isshow = true;
        box.gameObject.SetActive(true);
        m_stuff.gameObject.SetActive(false);
        // Zero x and y scale is the starting point for the ScaleTo in ShowAnimation. ShowIcon
        // skips the animation by setting the scale to one directly.
        m_stuff.transform.localScale = new Vector3(0, 0, 1);
        m_stuff.SetItemId(itemid, count);
        m_itemId = itemid;
    }

    public void SetPowerCount(int power)
    {
        // Sets every corner label from the multiplier: 2 and 3 each get their own text, anything
        // above 3 shares one text, and 1 or less clears the labels.
        if (power == 2)
        {
            for (int i = 0; i < doubleLabel.Length; i++)
            {
                doubleLabel[i].text = NManagerLanguage.TextByKeyAndValue("corner_double");
            }
        }
        else if (power == 3)
        {
            for (int i = 0; i < doubleLabel.Length; i++)
            {
                doubleLabel[i].text = NManagerLanguage.TextByKeyAndValue("corner_three");
            }
        }
        else if (power > 3)
        {
            for (int i = 0; i < doubleLabel.Length; i++)
            {
                doubleLabel[i].text = NManagerLanguage.TextByKeyAndValue("corner_more");
            }
        }
        else
        {
            for (int i = 0; i < doubleLabel.Length; i++)
            {
                doubleLabel[i].text = string.Empty;
            }
        }
    }

    //动画显示
    public void Show()
    {
        if (!isshow)
        {
            return;
        }
        StartCoroutine(ShowAnimation());
    }

    IEnumerator ShowAnimation()
    {
        box.spriteName = "c3bg61k";
        NManagerSoundEffect.Instance.PlaySound("getitem");

        // The waits stage the reveal: the particles restart 0.1s after the sprite change, and
        // 0.15s later the icon replaces the box and grows over 0.25s.
        yield return new WaitForSeconds(0.1f);
        // Stop before Play restarts the effect from the beginning even if it is still playing.
        particle.Stop();
        particle.Play();
        yield return new WaitForSeconds(0.15f);
        box.gameObject.SetActive(false);
        m_stuff.gameObject.SetActive(true);
        iTween.ScaleTo(m_stuff.gameObject, Vector3.one, 0.25f);
    }

    //只显示图标
    public void ShowIcon()
    {
        particle.Stop();
        box.gameObject.SetActive(false);
        m_stuff.gameObject.SetActive(true);
        m_stuff.gameObject.transform.localScale = Vector3.one;
    }

    //打开tip
    void OpenTip()
    {
        if (!isshow)
        {
            return;
        }
        NIntent intent = new NIntent();
        intent.Push("type", 3);
        intent.Push("iconGO", this.gameObject);
        intent.Push("oriention", 1);
        intent.Push("id", m_itemId);
        intent.Push("orientionOffsetX", m_offset.x);
        NContainerLobby.Instance.OpenCommonDescTips(intent);
    }

    public void OnClick()
    {
        OpenTip();
    }
}
