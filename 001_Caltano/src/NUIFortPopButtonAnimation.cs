/*
 * Lays out the pop-up buttons under this object evenly on a circle of radius 50.
 */
using UnityEngine;

/// <summary>
/// 对射击据点按钮展开弹出
/// </summary>
public class NUIFortPopButtonAnimation : MonoBehaviour {

  
    void Start () 
    {

    }
	
	
	void Update () 
    {
	
	}

    /// <summary>
    /// Starts at minus pi over 2, straight below the center, and steps by 2 pi over the count, in
    /// child order: four buttons land at (0,-50), (50,0), (0,50) and (-50,0).
    /// </summary>
    public void ReSortButtons()
    {
        NUIFortPopButton[] pop = this.gameObject.GetComponentsInChildren<NUIFortPopButton>();
        for (int i = 0; i < pop.Length; i++)
            pop[i].transform.localPosition = Vector3.zero;

        float defaultOffset = -(Mathf.PI / 2);
        float DIST = 50.0f;
        float deltaAngle = 2 * Mathf.PI / pop.Length;

        for (int i = 0; i < pop.Length; i++)
        {
            float x = Mathf.Cos(defaultOffset + deltaAngle * i) * DIST;
            float y = Mathf.Sin(defaultOffset + deltaAngle * i) * DIST;
            pop[i].transform.localPosition = new Vector3(x, y, 0);
        }
    }
}
