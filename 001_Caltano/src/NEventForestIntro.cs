/*
 * Relays intro data to the tree under eventKey_IntroId, so each intro id gets its own key.
 */
using UnityEngine;

public class NEventForestIntro : NForestLeaf
{
    protected override void ForestData(string eventKey, object data)
    {
        SIntroData introData = data as SIntroData;
        treeRoot.Push(string.Format("{0}_{1}", eventKey, introData.IntroId), data);
    }
}
