/*
 * One hero icon in the trial advice list. SetDropId loads the hero icon and grays it when the
 * chapter is not open. A click opens a hero description tip on the right of the icon. PushData
 * sends data to one of four chapter-specific tip keys.
 */
using UnityEngine;

public class NEventTrialDropItem : NTreeLeaf
{
    public UITexture m_icon;
    public NEventShader m_shader;

    private int m_itemId;
    public Vector3 m_offset = Vector3.zero;

    public void SetDropId(int itemId,int nowChapter,bool open)
    {
        m_itemId = itemId;
        NHeroInfo info = NGlobal.HeroInfoList[itemId];
        // nowChapter is not read; only itemId and open affect the display.
        m_icon.mainTexture = NManagerGame.LoadHeroIcon(info.UIIcon);

        // Gray when the chapter is closed.
        m_shader.IsGray = !open;
    }

    private void OpenTip()
    {
        var intent = new NIntent();
        intent.Push("type", (int)NConstValue.CommonDescTipsType.Hero);
        intent.Push("iconGO",gameObject);
        intent.Push("oriention", (int)NConstValue.Orientation.Right);
        intent.Push("id", m_itemId);
        // Quality is fixed at 10 for every hero tip.
        intent.Push("quality", 10);
        intent.Push("orientionOffsetX", m_offset.x);
        NContainerLobby.Instance.OpenCommonDescTips(intent);
    }

    /// <summary>
    /// Chapters 1 to 4 map to "_opentips1" to "_opentips4"; any other chapter only logs an error.
    /// </summary>
    public void PushData(int chapter, NIntent data)
    {
        switch (chapter)
        {
            case 1: 
                Push("_opentips1", data);
                break;
            case 2:
                Push("_opentips2", data);
                break;
            case 3:
                Push("_opentips3", data);
                break;
            case 4:
                Push("_opentips4", data);
                break;
            default: Debug.LogError("The type of NAgreement.KOpenTips is not exist !");
                break;
        }
    }

    public void OnClick()
    {
        OpenTip();
    }
}
