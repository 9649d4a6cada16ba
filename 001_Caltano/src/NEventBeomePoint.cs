/*
 * Forwards each tree data event to Event, which checks through FunctionList whether the
 * ComingLevel function type is open.
 */
using UnityEngine;

public class NEventBeomePoint : NTreeLeaf
{
    public UISprite m_point;
    protected override void TreeData(string eventKey, object data)
    {
        Event();
    }

    public override void Event()
    {
        if(NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.ComingLevel))
        {

        }
    }
}
