/*
 * On tree data, places this object at the last active entry in dependObjects plus spaceX and
 * spaceY, or returns it to the position recorded in OnStart when none is active.
 */
using UnityEngine;

public class NEventAutoPosition : NTreeLeaf
{
    public GameObject[] dependObjects;
    public float spaceX;
    public float spaceY;
    private Vector3 defaultPosition;

    protected override void OnStart()
    {
        defaultPosition = gameObject.transform.localPosition;
    }

    protected override void TreeData(string eventKey, object data)
    {
        Vector3 temp = defaultPosition;
        // Later active entries overwrite earlier ones, so with indices 0 and 2 active, index 2
        // sets the position.
        for (int i = 0; i < dependObjects.Length; i++)
        {
            if (dependObjects[i].activeSelf)
            {
                temp.x = dependObjects[i].transform.localPosition.x + spaceX;
                temp.y = dependObjects[i].transform.localPosition.y + spaceY;
            }
        }

        gameObject.transform.localPosition = temp;
    }
}
