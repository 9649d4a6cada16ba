/*
 * Static helpers called from Lua to find, clone and destroy GameObjects and to attach NGUI event
 * callbacks that forward to a LuaFunction. Lookup failures are logged through NDebug and raised
 * into Lua with SetPendingException on the shared LuaScriptMgr state, rather than thrown.
 * Callbacks are appended with +=, so registering the same object twice makes each event call Lua
 * twice. Each forwarded call passes the registered go, not the sender argument from NGUI.
 */
using System;
using UnityEngine;
using LuaInterface;

public class NLuaToUnity
{
    /// <summary>
    /// 通过名字获得GameObject
    /// </summary>
    public static GameObject FindGameObject(string goName)
    {
        // GameObject.Find matches only active objects and returns null when nothing matches.
        GameObject go = GameObject.Find(goName) as GameObject;
        return go;
    }

    /// <summary>
    /// 在父节点下获得GameObject
    /// </summary>
    public static GameObject FindGameObject(string goName, GameObject parentGO)
    {
        // A null parent is reported into Lua as a pending exception and also returns null, instead
        // of throwing in C#.
        if (parentGO == null)
        {
            NDebug.LogError("Can't find gameObject, because the parentGO is null, input gameObject name = " + goName);
            LuaScriptMgr.Instance.lua.SetPendingException(new Exception());
            return null;
        }
        // Transform.Find resolves a direct child name or a slash-separated path below the parent,
        // not an arbitrary deep descendant. A missing child returns null without logging.
        Transform childTF = parentGO.transform.Find(goName) as Transform;
        if (childTF != null)
        {
            return childTF.gameObject;
        }
        return null;
    }
    /// <summary>
    /// 在父节点下获得GameObject，可选择是否必须存在该节点，如果不存在输出错误信息
    /// </summary>
    public static GameObject FindGameObject(string goName, GameObject parentGO, bool mustExist)
    {
        GameObject go = null;
        if (parentGO != null)
        {
            go = FindGameObject(goName, parentGO);
        }
        else
        {
            NDebug.LogError("Can't find gameObject, because the parentGO is null, input gameObject name = " + goName);
            LuaScriptMgr.Instance.lua.SetPendingException(new Exception());
            return null;
        }

        // Only in this overload does a missing child under a valid parent log an error and raise a
        // Lua exception. The null result is still returned.
        if (mustExist && go == null)
        {
            NDebug.LogError(string.Format("Can't find gameobject ( name : {0} ) under parent gameObject {1}", goName, parentGO));
            LuaScriptMgr.Instance.lua.SetPendingException(new Exception());
        }
        return go;
    }

    /// <summary>
    /// 复制GameObject
    /// </summary>
    public static GameObject CloneGameObject(GameObject go)
    {
        // A null parent makes the clone take the source object's own parent.
        return CloneGameObject(go, null);
    }

    /// <summary>
    /// 复制GameObject，并挂载在指定的父节点下
    /// </summary>
    public static GameObject CloneGameObject(GameObject go, GameObject parentGO)
    {
        GameObject clonedGO = UnityEngine.Object.Instantiate(go) as GameObject;
        // Assigning transform.parent keeps the world transform, so the source's local position,
        // rotation and scale are copied afterwards to make the clone match them under its new
        // parent.
        clonedGO.transform.parent = (parentGO != null) ? parentGO.transform : go.transform.parent;
        clonedGO.transform.localPosition = go.transform.localPosition;
        clonedGO.transform.localRotation = go.transform.localRotation;
        clonedGO.transform.localScale = go.transform.localScale;

        return clonedGO;
    }

    /// <summary>
    /// 在指定GameObject上Find指定名字的GameObject，并返回它的component
    /// </summary>
    public static Component FindGameObjectAsComponent(string goName, string componentType)
    {
        return FindGameObjectAsComponent(goName, componentType, null);
    }

    /// <summary>
    /// 在父节点下获得GameObject的component
    /// </summary>
    public static Component FindGameObjectAsComponent(string goName, string componentType, GameObject parentGO)
    {
        // GetComponent looks the component up by its type name string and returns null if no such
        // component is attached.
        GameObject go = FindGameObject(goName, parentGO);
        if (go == null)
        {
            return null;
        }
        return go.GetComponent(componentType);
    }

    /// <summary>
    /// 删除一个GameObject
    /// </summary>
    public static void DestroyGameObject(GameObject go)
    {
        // Unity's Destroy takes effect at the end of the current frame, not immediately.
        UnityEngine.Object.Destroy(go);
    }

    /// <summary>
    /// 添加uibutton的click事件的回调方法
    /// </summary>
    public static void AddUiButtonClickEventHandler(GameObject go, object luaFunc)
    {
        if (luaFunc == null)
        {
            NDebug.LogError("The uiButtonClickEvent callback function is not exist!");
        }
        // UIEventListener.Get reuses or adds a listener on go. The Lua function is cast on every
        // click and receives go as its only argument.
        UIEventListener.Get(go).onClick
            += delegate (GameObject o)
            {
                LuaFunction func = luaFunc as LuaFunction;
                func.Call(go);
            };
    }

    /// <summary>
    /// 添加uibutton的Press的回调方法
    /// </summary>
    public static void AddUiButtonPressEventHandler(GameObject go, object luaFunc)
    {
        if (luaFunc == null)
        {
            NDebug.LogError("The uiButtonPressEvent callback function is not exist!");
        }
        // NGUI reports state as true when pressed and false when released, and both are forwarded
        // together with go.
        UIEventListener.Get(go).onPress
            += delegate (GameObject o, bool state)
            {
                LuaFunction func = luaFunc as LuaFunction;
                func.Call(go, state);
            };
    }

    /// <summary>
    /// 添加uibutton的DragStart的回调方法
    /// </summary>
    public static void AddUiButtonDragStartEventHandler(GameObject go, object luaFunc)
    {
        if (luaFunc == null)
        {
            NDebug.LogError("The uiButtonDragStartEvent callback function is not exist!");
        }
        UIEventListener.Get(go).onDragStart
            += delegate (GameObject o)
            {
                LuaFunction func = luaFunc as LuaFunction;
                func.Call(go);
            };
    }

    /// <summary>
    /// 添加uibutton的DragEnd的回调方法
    /// </summary>
    public static void AddUiButtonDragEndEventHandler(GameObject go, object luaFunc)
    {
        if (luaFunc == null)
        {
            NDebug.LogError("The uiButtonDragEndEvent callback function is not exist!");
        }
        // The drag-end argument is not forwarded; Lua receives only go.
        UIEventListener.Get(go).onDragEnd
            += delegate (GameObject draggedObject)
            {
                LuaFunction func = luaFunc as LuaFunction;
                func.Call(go);
            };
    }

    /// <summary>
    /// 添加uibutton的DragOver的回调方法
    /// </summary>
    public static void AddUiButtonDragOverEventHandler(GameObject go, object luaFunc)
    {
        if (luaFunc == null)
        {
            NDebug.LogError("The uiButtonDragOverEvent callback function is not exist!");
        }
        // The object NGUI supplies here is ignored, so Lua cannot tell what was dragged over go.
        UIEventListener.Get(go).onDragOver
            += delegate (GameObject draggedObject)
            {
                LuaFunction func = luaFunc as LuaFunction;
                func.Call(go);
            };
    }

    /// <summary>
    /// 添加uibutton的DragOut的回调方法
    /// </summary>
    public static void AddUiButtonDragOutEventHandler(GameObject go, object luaFunc)
    {
        if (luaFunc == null)
        {
            NDebug.LogError("The uiButtonDragOutEvent callback function is not exist!");
        }
        UIEventListener.Get(go).onDragOut
            += delegate (GameObject o)
            {
                LuaFunction func = luaFunc as LuaFunction;
                func.Call(go);
            };
    }

    /// <summary>
    /// 添加uiscrollview的DragState的回调方法
    /// </summary>
    public static void AddUiScrollViewDragStateEventHandler(GameObject go, object luaFunc)
    {
        if (luaFunc == null)
        {
            NDebug.LogError("The uiScrollViewDragStateEvent callback function is not exist!");
        }
        // Only objects carrying a UIScrollView get the handler. Otherwise an error is logged and
        // nothing is registered.
        UIScrollView scrollView = go.GetComponent<UIScrollView>() as UIScrollView;
        if (scrollView != null)
        {
            scrollView.onDragStateChanged
                += delegate (bool isWithinBound)
                {
                    LuaFunction func = luaFunc as LuaFunction;
                    // isWithinBound is passed exactly as the scroll view reports it on each
                    // drag-state change.
                    func.Call(go, isWithinBound);
                };
        }
        else
        {
            NDebug.LogError("Can't register uiScrollViewDragStateEventHandler, the gameObject does't has UIScrollView!");
        }
    }
    /// <summary>
    /// NGUIMath measures the widgets under go in go's own local space.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(GameObject go)
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
        return bounds;
    }
}
