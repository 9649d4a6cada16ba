using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static, single-threaded world (as Unity's is): tests that build objects in it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game's NMultiPlayerTips as the host does: built in a scene, Start before the first
// Update binds the countdown's TextMesh and Animation, and its red fade is a coroutine that steps
// once per frame until UpdateCountdown(-1) stops it. The class is looked up by name because it
// joins the game build only once the engine is in.
public class EngineLifecycleTests
{
    [Fact]
    public void CountdownFadeStepsOncePerFrameAfterStart()
    {
        Type tipsType = Type.GetType("NMultiPlayerTips, Assembly-CSharp", true);
        GameObject countdown = null;
        dynamic tips = null;
        PlayerLoop.Init(Path.Combine(Path.GetTempPath(), "caltano-engine-lifecycle"));
        PlayerLoop.RegisterScene("EngineLifecycleTest", () =>
        {
            GameObject root = new GameObject("Tips");
            GameObject waiting = new GameObject("Waiting");
            waiting.transform.parent = root.transform;
            countdown = new GameObject("Countdown");
            countdown.transform.parent = root.transform;
            countdown.AddComponent<TextMesh>();
            countdown.AddComponent<Animation>();
            tips = root.AddComponent(tipsType);
            tips.m_pWaiting = waiting;
            tips.m_pCountdown = countdown;
        });
        PlayerLoop.LoadScene("EngineLifecycleTest");
        PlayerLoop.RunFrame();

        TextMesh text = countdown.GetComponent<TextMesh>();
        tips.UpdateCountdown(3);
        Assert.Equal("3 s", text.text);
        Assert.Equal(0f, text.color.a);
        PlayerLoop.RunFrame();
        Assert.Equal(2f * Time.fixedDeltaTime, text.color.a, 4);
        PlayerLoop.RunFrame();
        Assert.Equal(4f * Time.fixedDeltaTime, text.color.a, 4);

        tips.UpdateCountdown(-1);
        PlayerLoop.RunFrame();
        Assert.Equal("", text.text);
        Assert.Equal(Color.white, text.color);
    }
}
