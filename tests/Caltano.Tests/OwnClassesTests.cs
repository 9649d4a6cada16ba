/*
 * Checks four of the game's own classes. A Lua script builds and reads an NIntent through its
 * wrap, NManagerLog writes stamped messages and survives a bad format, NLogicEvent keeps calling
 * later listeners when one removes itself, and a destroyed forest leaf stops relaying its tree's
 * broadcasts. The console and the culture-free Lua file are restored or deleted in finally blocks,
 * so one test's leftovers don't reach the next.
 */
using System;
using System.IO;
using Xunit;

public class OwnClassesTests
{
    [Fact]
    public void LuaBuildsAndReadsAnIntentThroughNIntentWrap()
    {
        string dir = Path.Combine(UnityEngine.Application.dataPath, "Resources", "Lua", "Test");
        string name = "Intent" + Guid.NewGuid().ToString("N");
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, name + ".lua"),
            "function MakeIntent(level)\n" +
            "    local intent = NIntent.New()\n" +
            "    intent:Push('level', level)\n" +
            "    intent:Push('name', 'hero')\n" +
            "    intent:Push('level', level + 1)\n" +
            "    return intent, intent:Value('level'), intent:Count(), intent:Remove('name'), intent:HaveKey('name')\n" +
            "end\n");
        try
        {
            LuaScriptMgr mgr = new LuaScriptMgr();
            mgr.Start();
            // The wrap is registered on the started manager's Lua state, so the NIntent global
            // exists by the time MakeIntent runs.
            NIntentWrap.Register(mgr.lua.L);
            mgr.DoFile("Test." + name);

            object[] rets = mgr.CallLuaFunction("MakeIntent", 4);

            NIntent intent = Assert.IsType<NIntent>(rets[0]);
            // Pushing "level" twice keeps one key with the later value: 4, then 4 + 1 = 5.
            Assert.Equal(5, intent.Value<int>("level"));
            Assert.False(intent.HaveKey("name"));
            Assert.Equal(1, intent.Count());
            Assert.Equal(5.0, rets[1]);
            // Lua evaluates the return list left to right, so Count sees two keys before Remove
            // drops "name", while C# later sees one.
            Assert.Equal(2.0, rets[2]);
            Assert.Equal(true, rets[3]);
            Assert.Equal(false, rets[4]);
        }
        finally
        {
            File.Delete(Path.Combine(dir, name + ".lua"));
        }
    }

    [Fact]
    public void ManagerLogWritesTimeStampedMessagesToTheConsole()
    {
        TextWriter oldOut = Console.Out;
        TextWriter oldError = Console.Error;
        StringWriter output = new StringWriter();
        StringWriter error = new StringWriter();
        Console.SetOut(output);
        Console.SetError(error);
        try
        {
            NManagerLog log = new NManagerLog();
            log.Log("hero {0} joined", "Ann");
            log.LogError("missing {0} {1}", "table", 3);
            // The format refers to {1} with only one argument; the log prints "Parse Log error" to
            // standard output instead of throwing.
            log.Log("bad {1} format", "x");
        }
        finally
        {
            Console.SetOut(oldOut);
            Console.SetError(oldError);
        }

        // A stamp is a bracketed number, " -- " and more text, followed by the message.
        Assert.Matches(@"\[\d+ -- [^\]]+\]:hero Ann joined", output.ToString());
        Assert.Contains("Parse Log error : bad {1} format", output.ToString());
        Assert.Matches(@"Error: \[\d+ -- [^\]]+\]:missing table 3", error.ToString());
    }

    // A listener that removes itself while the event runs leaves the listeners after it called once each.
    [Fact]
    public void LogicEventListenerRemovingItselfLeavesTheNextOnesCalled()
    {
        NLogicEvent logicEvent = new NLogicEvent("EventStuffChanged");
        string calls = "";
        LogicEventDelegate first = null;
        // first is declared as null beforehand, so the lambda can refer to itself when it removes
        // itself.
        first = param => { calls += "a"; logicEvent.RemoveListener(first); };
        logicEvent.AddListener(first);
        logicEvent.AddListener(param => calls += "b");
        logicEvent.AddListener(param => calls += "c");

        logicEvent.TriggerEvents();
        logicEvent.TriggerEvents();

        // The first trigger calls a, b and c, with a removing itself midway; the second calls only
        // b and c.
        Assert.Equal("abcbc", calls);
    }

    // A forest leaf destroyed while its tree lives (the tree's panel open) gets the tree's broadcasts no more.
    [Fact]
    public void DestroyedForestLeafIsNoLongerCalled()
    {
        NForestTree tree = null;
        NTreeRoot root = null;
        UnityEngine.GameObject heart = null;
        // tree, root and heart are assigned only inside the scene callback, so they stay null
        // until the scene loads.
        UnityEngine.PlayerLoop.Init(Path.Combine(Path.GetTempPath(), "caltano-forest-leaf"));
        UnityEngine.PlayerLoop.RegisterScene("ForestLeafTest", () =>
        {
            UnityEngine.GameObject panel = new UnityEngine.GameObject("Panel");
            tree = panel.AddComponent<NForestTree>();
            root = panel.AddComponent<NTreeRoot>();
            heart = new UnityEngine.GameObject("Heart");
            heart.transform.parent = panel.transform;
            NEventForestToTree leaf = heart.AddComponent<NEventForestToTree>();
            // The leaf turns the tree's "_updateHeart" broadcast into "_playerHeart", which the
            // root's listener counts.
            leaf.forestEventKey = "_updateHeart";
            leaf.triggerEventKey = "_playerHeart";
        });
        UnityEngine.PlayerLoop.LoadScene("ForestLeafTest");
        UnityEngine.PlayerLoop.RunFrame();
        int calls = 0;
        root.AddListener("_playerHeart", (key, data) => calls++);

        tree.Broadcast("_updateHeart", null);
        UnityEngine.Object.Destroy(heart);
        // Unity destroys objects at the end of a frame, so a frame runs before the second
        // broadcast.
        UnityEngine.PlayerLoop.RunFrame();
        tree.Broadcast("_updateHeart", null);

        // Only the broadcast made before the leaf was destroyed reached the root.
        Assert.Equal(1, calls);
    }
}
