/*
 * Shows the first count star sprites in a group and re-lays them out with a child UIGrid.
 */
using UnityEngine;

public class NActorStarGroup : MonoBehaviour 
{
	public UISprite[] stars;
    UIGrid grid = null;

    public void SetStarCount(int count)
    {
        // A count larger than the array is logged and leaves the stars unchanged; a count of 0
        // hides all of them.
        if (count > stars.Length)
        {
            NDebug.LogError("SetStarCount count > stars.Length");
            return;
        }
        for (int i = 0; i < count; ++i)
        {
            stars[i].gameObject.SetActive(true);
        }
        for (var i = count; i < stars.Length; ++i)
        {
            stars[i].gameObject.SetActive(false);
        }
        // The grid is looked up in the children on first use and cached for later calls.
        if (grid == null)
        {
            grid = gameObject.GetComponentInChildren<UIGrid>();
            grid.Reposition();
        }
        else
        {
            grid.Reposition();
        }
    }
}
