/*
 * Test container that registers a single guild battle fort info Lua view on wake.
 */
using UnityEngine;
public class NContainerTest : NViewContainerBase
{
	
	void Awake()
	{
        base.Awake();
		RegisterViewBaseByPerfabPath("UILuaGuildBattleFortInfo", "UI/GuildFight/UILuaGuildBattleFortInfo", Vector3.zero);
	}

	void Update () 
	{
        if (Input.GetKeyDown(KeyCode.A))
        {
        }
	}
}
