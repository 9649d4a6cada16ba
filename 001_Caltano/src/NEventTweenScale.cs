/// <summary>
/// Replays the scale tween from its start on every event, even if it is still running.
/// </summary>
public class NEventTweenScale : NTreeLeaf
{
    public TweenScale tweenScale;

    protected override void TreeData(string eventKey, object data)
    {
        tweenScale.ResetToBeginning();
        tweenScale.PlayForward();
    }
}
