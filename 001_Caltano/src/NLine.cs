// The game's line maths, the part of NLine the commit lacks: where a line meets this segment.
using UnityEngine;

public partial struct NLine
{
    // Where the infinite line pLine crosses this segment (Point0 to Point1, ends included);
    // parallel lines do not cross.
    public bool SimpleCrossPoint(NLine pLine, ref Vector2 vCrossPoint)
    {
        Vector2 vSeg = Point1 - Point0;
        float fDenom = vSeg.x * pLine.Dir.y - vSeg.y * pLine.Dir.x;
        if (Mathf.Abs(fDenom) <= float.Epsilon)
        {
            return false;
        }
        Vector2 vDiff = pLine.Point0 - Point0;
        float t = (vDiff.x * pLine.Dir.y - vDiff.y * pLine.Dir.x) / fDenom;
        if (t < 0f || t > 1f)
        {
            return false;
        }
        vCrossPoint = Point0 + vSeg * t;
        return true;
    }
}
