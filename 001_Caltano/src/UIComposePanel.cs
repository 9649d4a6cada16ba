/*
 * Prepares the compose panel for one stuff item. It pushes the item id, the id it composes into,
 * and the range of how many can be composed, and it disables the compose button when the player
 * holds fewer than ChipReq pieces.
 */
using com.norbelio.common.proto.client;

public class UIComposePanel : NViewBase
{
    public UIButton composeBtn;

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);
        int id = System.Convert.ToInt32(data.Value("_dataId"));
        Push("_dataId", id);

        Push("_numberChange", 1);

        StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(id);
        NSysItemInfo itemInfo = NGlobal.SysItemInfoList[stuffInfo.ItemId];
        int composeToId = itemInfo.ComposeToOne();
        Push("_composeToId", composeToId);

        composeBtn.isEnabled = true;
        if (stuffInfo.Count >= itemInfo.ChipReq)
        {
            NIntent intent = new NIntent();
            intent.Push("_minNumber", 1);
            // The maximum counts whole compositions only: with Count 7 and ChipReq 3, integer
            // division 7 / 3 gives 2.
            intent.Push("_maxNumber", stuffInfo.Count / itemInfo.ChipReq);
            Push("_minNumber", intent.Value<int>("_minNumber"));
            Push("_maxNumber", intent.Value<int>("_maxNumber"));
            Push("_numberRange", intent);
        }
        else
        {
            composeBtn.isEnabled = false;
        }

        // This is pushed after the check, so listeners receive the final enabled state of the
        // button.
        Push("_disable", composeBtn.isEnabled);
    }
}
