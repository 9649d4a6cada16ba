/*
 * Steps an index through the range 0 to maxCount-1 with left and right buttons, showing each
 * button only when a further step that way is possible. After each successful step the registered
 * C# callback runs first, then the registered Lua function is called with the registered Lua table
 * as its single argument. OnDestroy drops the callback and disposes both Lua references, so a new
 * instance needs registering again.
 */
using UnityEngine;
using LuaInterface;

public class NChooseBoxEx : MonoBehaviour 
{
    /// <summary>
    /// Set by other code before SetCurrentIndex or stepping; with 0, neither OnLeft nor OnRight
    /// changes the index.
    /// </summary>
    [HideInInspector]
    public int maxCount;

    public UIButton leftBtn;
    public UIButton rightBtn;

    private LuaFunction luafunction;
    private LuaTable luaObject;
    private Callback luacallback;

    private int nowIndex;

    public void RegisterLuaFunction(LuaTable lobject,LuaFunction function){
        this.luafunction = function;
        this.luaObject = lobject;
    }

    public void RegisterCallback(Callback callback){
        this.luacallback = callback;
    }

    void OnDestroy()
    {
        luacallback = null;
        if (this.luafunction != null)
        {
            this.luafunction.Dispose();
        }
        if (this.luaObject != null)
        {
            this.luaObject.Dispose();
        }
    }


    public int GetNowIndex(){
        return this.nowIndex;
    }
    public void SetCurrentIndex(int index){
        // Indexes at or above maxCount are ignored, leaving index and buttons unchanged; for
        // example with maxCount 3, index 2 shows the left button and hides the right one.
        if (index < maxCount) {
            this.nowIndex = index;
            this.leftBtn.gameObject.SetActive(nowIndex > 0);
            this.rightBtn.gameObject.SetActive( nowIndex < maxCount-1);
        }
    }

    public void OnLeft(){
        if (nowIndex <= 0)
            return;
        if (maxCount == 0)
            return;
        nowIndex--;
        if (nowIndex <= 0) {
            nowIndex = 0;
            this.leftBtn.gameObject.SetActive(false);
            this.rightBtn.gameObject.SetActive(true);
        }
        else{
            this.leftBtn.gameObject.SetActive(true);
            this.rightBtn.gameObject.SetActive(true);
        }
        if (this.luacallback != null) {
            this.luacallback();
        }
        if (this.luafunction != null) {
            // The Lua function receives only the registered table; the new index is read through
            // GetNowIndex.
            this.luafunction.Call(new object[] { luaObject });
        }
    }

    public void OnRight(){
        if (maxCount == 0)
            return;
        if (nowIndex >= maxCount -1)
            return;
        nowIndex++;
        if (nowIndex >= maxCount -1) {
            nowIndex = maxCount -1;
            this.leftBtn.gameObject.SetActive(true);
            this.rightBtn.gameObject.SetActive(false);
        }
        else{
            this.leftBtn.gameObject.SetActive(true);
            this.rightBtn.gameObject.SetActive(true);
        }
        if (this.luacallback != null) {
            this.luacallback();
        }
        if (this.luafunction != null)
            this.luafunction.Call(new object[] { luaObject });
    }
}
