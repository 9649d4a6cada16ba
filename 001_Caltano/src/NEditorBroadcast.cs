/*
 * Stub NBroadcast that reports no broadcast support and no active broadcast; its view, start,
 * pause, resume and finish calls do nothing.
 */
using UnityEngine;

public class NEditorBroadcast : NBroadcast
{
    public bool IsSupportRPBroadcast()
    {
        return false;
    }

    public bool IsBroadcasting()
    {
        return false;
    }

    public void ShowBrodacastView(float x, float y)
    {
    }

    public void StartBroadcast()
    {
    }

    public void PauseBroadcast()
    {
    }

    public void ResumeBroadcast()
    {
    }

    public void FinishBroadcast()
    {
    }
}
