/*
 * Adds nothing to its NLuaViewBase base beyond an empty constructor.
 */
using UnityEngine;

public class NUIItemCounter : NLuaViewBase {

    public NUIItemCounter()
    {

    }

}
