/*
 * A Lua-backed popup: SetInfo initializes the Lua side on first use, then passes the map info to
 * the Lua SetInfo function, and closing only hides the object.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NUILevelLimitPopup : NLuaWidgetBase {
    public NUILevelLimitPopup() {}
    public void SetVisible(bool visible_) {
        gameObject.SetActive(visible_);
    }

    public void OnClose() {
        SetVisible(false);
    }

    public void SetInfo(NMapInfo mapinfo) {
        if (!beInitLua) {
            InitLua();
        }
        CallLua("SetInfo", mapinfo);
    }
	
}
