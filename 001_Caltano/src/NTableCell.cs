using UnityEngine;

public class NTableCell : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{        
        OnStart();
	}


    public virtual void  OnStart()
    {
       
    }

    public virtual void DrawCell(int index,object data)
    {
    }

    /// <summary>
    /// use for table cell's child object , caculate current touch , if obj is child of this transform ,return false
    /// </summary>
    public bool CanDisable()
    {
        bool canDisable = true;
        if (UICamera.currentTouch == null || UICamera.currentTouch.pressed == null)
        {
            return canDisable;
        }
        // Climbs from the pressed object to the root; if this cell is on the path, it is being
        // touched and must stay active so the press or drag is not lost.
        Transform transSek = UICamera.currentTouch.pressed.transform;           
        Transform parentTrans = transform;
        while (transSek != null)
        {
            if (transSek == parentTrans)
            {
                canDisable = false;
                break;
            }
            transSek = transSek.parent;
        }
        return canDisable;
    }
}
