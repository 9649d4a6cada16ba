/*
 * Base for widgets gated by a function type. Event runs on start and on every tree event, and it
 * is empty here, so each subclass decides how to reflect the gate. A click runs the configured
 * handler only when the function is open, and otherwise opens the tip at m_tipTextIndex.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventFunctionOpen : NTreeLeaf
{
    public EFunctionType m_functionType;
    public EventDelegate m_onClickEvent = null;
    public int m_tipTextIndex = 0;

    protected override void OnStart()
    {
        Event();
    }

    protected override void TreeData(string eventKey, object data)
    {
        Event();
    }

    protected bool FunctionIsOpen()
    {
        return NGlobal.FunctionList.IsOpenByFunctionType(m_functionType);
    }

    //禁止建议内部调用
    public override void Event()
    {
    }

    //禁止建议内部调用
    void OnClick()
    {
        if (m_onClickEvent != null && FunctionIsOpen())
        {
            m_onClickEvent.Execute();
        }
        else if (!FunctionIsOpen())
        {
                NViewContainerBase.Instance.OpenTips(m_tipTextIndex);
        }
    }
    
}
