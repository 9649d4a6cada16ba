/*
 * Checks that a Lua script can call a C# method on a LeanCloudGuildBattleMessage and read and
 * write its fields. The test writes a throwaway script into the game's Lua test folder, loads it
 * through LuaScriptMgr, and calls its function with a message. It then checks the returned clone
 * and the sender id.
 */
using System;
using System.IO;
using Xunit;

public class LuaBridgeTests
{
    [Fact]
    public void LuaReadsFieldsAndCallsAMethodOfAGameObjectThroughItsWrap()
    {
        string dir = Path.Combine(UnityEngine.Application.dataPath, "Resources", "Lua", "Test");
        // A GUID suffix gives each run its own script file, so leftover or parallel files never
        // collide.
        string name = "Bridge" + Guid.NewGuid().ToString("N");
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, name + ".lua"),
            "function CopyMessage(msg)\n" +
            "    local copy = msg:GetClone()\n" +
            "    copy.Content = msg.Content .. ' again'\n" +
            "    return copy, msg.SenderUserId\n" +
            "end\n");
        try
        {
            LuaScriptMgr mgr = new LuaScriptMgr();
            mgr.Start();
            mgr.DoFile("Test." + name);

            LeanCloudGuildBattleMessage msg = new LeanCloudGuildBattleMessage();
            msg.Content = "hello";
            msg.SenderUserId = 42;
            object[] rets = mgr.CallLuaFunction("CopyMessage", msg);

            Assert.Equal(2, rets.Length);
            LeanCloudGuildBattleMessage copy = Assert.IsType<LeanCloudGuildBattleMessage>(rets[0]);
            Assert.NotSame(msg, copy);
            Assert.Equal("hello again", copy.Content);
            Assert.Equal(42L, copy.SenderUserId);
            // The original keeps "hello", which shows the Lua assignment changed only the clone.
            Assert.Equal("hello", msg.Content);
            // The sender id crosses back from Lua as a double, so the long 42 returns as 42.0.
            Assert.Equal(42.0, rets[1]);
        }
        finally
        {
            File.Delete(Path.Combine(dir, name + ".lua"));
            // The folder is deleted only when empty, so other scripts in it survive.
            if (Directory.GetFileSystemEntries(dir).Length == 0)
            {
                Directory.Delete(dir);
            }
        }
    }
}
