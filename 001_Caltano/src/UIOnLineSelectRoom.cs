/*
 * Room list for joining a room, kept up to date by polling. BtnRefrush shows the wait indicator
 * and requests the list; the reply goes to ResetPanel, which fills the rows and schedules the next
 * BtnRefrush three seconds later. Rows are NUIWidgetRoomItem objects created on demand and reused
 * across replies. ClosePanel and the close button cancel the pending refresh.
 */
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using UnityEngine;

public class UIOnLineSelectRoom : NViewBase
{
    public GameObject instanceObj;

    public Transform parent;

    public UIGrid grid;

    public GameObject contentGroup;

    public GameObject tipLabel;

    public UIDragScrollView m_dragScrollView;

    private RoomGameListResponse response;

    /// <summary>
    /// Grows to the largest room count seen and never shrinks; rows beyond the current reply are
    /// hidden, not destroyed.
    /// </summary>
    private List<NUIWidgetRoomItem> listItems = new List<NUIWidgetRoomItem>();

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);
        BtnRefrush();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        BtnRefrush();
    }

    public override void ClosePanel()
    {
        base.ClosePanel();
        CancelInvoke();
    }

    //请求刷新
    public void BtnRefrush()
    {
        grid.Reposition();
        NViewContainerBase.Instance.RunWait();
        NRequest.RequestRoomGameList((re) => {
            NViewContainerBase.Instance.CloseWait();
            response = re;
            ResetPanel();
        });
    }

    //根据数据重置面板
    protected void ResetPanel()
    {
        // The list is shown before its rows are made: a row made under a hidden list would not wake
        // (its hero icon missing) when the rooms come after an empty list.
        bool haveRoom = response.RoomGameInfoCount > 0;
        contentGroup.SetActive(haveRoom);
        tipLabel.SetActive(!haveRoom);
        int index = 0;
        // Existing rows are reactivated and refilled; new ones are created only past the end. For
        // example, with 5 rows and a reply of 2 rooms, rows 0 and 1 are updated, index ends at 1,
        // and rows 2 to 4 are hidden.
        for (int i = 0; i < response.RoomGameInfoCount; i++)
        {
            if (i < listItems.Count)
            {
                listItems[i].gameObject.SetActive(true);
                listItems[i].SetData(response.RoomGameInfoList[i], this);
            }
            else
            {
                NUIWidgetRoomItem mapItem = CreateItem(i);
                listItems.Add(mapItem);
                mapItem.SetData(response.RoomGameInfoList[i], this);
            }
            index = i;
        }
        // With 0 rooms, index stays 0, so hiding starts at row 1 and row 0 keeps its state under
        // the hidden content group.
        for (int i = index + 1; i < listItems.Count; i++)
        {
            listItems[i].gameObject.SetActive(false);
        }

        grid.Reposition();
        // A reply that comes after the list's close (the player has left it) sets no new refresh.
        if (!gameObject.activeSelf) return;
        // The pending call is cancelled first, so at most one timed refresh is waiting.
        CancelInvoke();
        Invoke("BtnRefrush", 3);
    }
    protected NUIWidgetRoomItem CreateItem(int index)
    {
        GameObject obj = Instantiate(instanceObj) as GameObject;
        // Names start at 100, so index 2 gives "SelectRoomItem102".
        int itemIndex = 100 + index;
        obj.name = string.Format("SelectRoomItem{0}", itemIndex);
        // The clone is parented under the list, then its scale and position are reset so the grid
        // can lay it out.
        obj.transform.parent = parent;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;
        obj.SetActive(true);
        NUIWidgetRoomItem mapItem = obj.GetComponent<NUIWidgetRoomItem>();
        return mapItem;
    }

    //关闭按钮
    public void BtnCloseEvent()
    {
        // Stops polling and hides both the list and the tip before the container goes back.
        CancelInvoke();
        contentGroup.SetActive(false);
        tipLabel.SetActive(false);
        grid.Reposition();
        NContainerLobby.Instance.BackView();
    }
}
