/*
 * Lets the player swipe a lobby background between three horizontal stops from bgOffsets, with a
 * second layer following at bg2Value of its position, raised 38 units, for parallax. While a drag
 * is active touchPos is non-zero and Update makes the layer follow the finger within plus or minus
 * checkNum; otherwise Update runs AutoMove, which glides from oldPos to targetPos over movetime
 * while type is MMT_NONE. OnDragEnd and SetAutoMoveByType pick the stop index and start that glide
 * by setting targetPos, oldPos, curtime and type.
 */
using UnityEngine;

public class NLobbyMapControl : MonoBehaviour 
{
	public UITexture lobbyBg;
	public UITexture lobbyBg2;
    //构造移动的方向类型
	public enum MapMoveType{
        MMT_DEFAULT = 0,
        /// <summary>
        /// 向左移动
        /// </summary>
        MMT_MOVELEFT = 1,     
		
		MMT_NONE = 2,
        /// <summary>
        /// 向右移动
        /// </summary>
        MMT_MOVERIGHT = 3,
    }
    ///用于表示外部可操作的一些类型值
    public enum EMapState
    {
        Left = 0,
        Center = 1,
        Right = 2,
    }
    private MapMoveType type;
    //检测拖拉动的速度
    public float checkSpeed = 5f;
    //移向居中位点的时间
    public float movetime = 0.25f;
    //记录是否移动的时间
    private float curtime;
    //根据索引区间获取偏移值
    public Vector2 indexValue = new Vector2(0,2);

    /// <summary>
    /// Local x positions for stop indexes 0, 1 and 2; offsetIndex is clamped to indexValue before
    /// indexing, so this array needs at least indexValue.y + 1 entries.
    /// </summary>
    public float[] bgOffsets = new float[]{480f,0.0f,-480};
    //记录表达到 移动到某个位置就不让往后移动
    public float checkNum = 660;

    public float bg2Value = 0.1f;

	private Vector3 touchPos = Vector3.zero;
	private Vector3 oldPos = Vector3.zero;
	private Vector3 targetPos = Vector3.zero;
	private Vector3 nowPos = Vector3.zero;

    //构建不同的ui层上的偏移值
    private int offsetIndex = 1; 

    /// <summary>
    /// Jumps the main layer to a stop without animation; the second layer stays where it is until
    /// the next drag or glide.
    /// </summary>
    public void InitMapByIndex(int index)
    {
        offsetIndex = index;
        lobbyBg.transform.localPosition = new Vector3(bgOffsets[offsetIndex],0f,0f);
    }

	void Update()
	{
		// A zero touchPos means no drag in progress, and OnDragStart and OnDragEnd switch between
		// the two modes through this field.
		if (!touchPos.Equals(Vector3.zero)) 
		{
            CheckMove();   
		}
		else 
		{
			AutoMove();
		}
    }

    //判断移动的方向
    void CheckMove()
    {
        Vector3 pos = Vector3.zero;
        pos = (Vector3)Input.GetTouch(0).position;
        nowPos = pos;
        Vector3 offsetPos = pos - touchPos;
        Vector3 offset = new Vector3(offsetPos.x, 0, 0);
        //做左右两端不可拖拉超过时
        if (oldPos.x + offset.x > checkNum)
        {
            lobbyBg.transform.localPosition = new Vector3(checkNum, 0, 0);
        }
        else if (oldPos.x + offset.x < -checkNum)
        {
            lobbyBg.transform.localPosition = new Vector3(-checkNum, 0, 0);
        }
        else
        {
            lobbyBg.transform.localPosition = oldPos + offset;
        }
        // A drag of more than 200 pixels marks a page change, with leftward finger movement
        // choosing MMT_MOVERIGHT and rightward choosing MMT_MOVELEFT; shorter drags set MMT_NONE
        // so the release snaps back.
        if (Mathf.Abs(offsetPos.x) > 200)
        {
            if (offsetPos.x < 0)
            {
                type = MapMoveType.MMT_MOVERIGHT;
            }
            else if (offsetPos.x > 0)
            {
                type = MapMoveType.MMT_MOVELEFT;
            }
            else
            {
                type = MapMoveType.MMT_NONE;
            }
        }
        else
        {
            type = MapMoveType.MMT_NONE;
        }
        lobbyBg2.transform.localPosition = lobbyBg.transform.localPosition * bg2Value + new Vector3(0, 38, 0);
	}
	
	void AutoMove()
	{
		switch (type) 
		{
		case MapMoveType.MMT_NONE:
		{
			Vector3 pos = Vector3.zero;
			curtime += Time.deltaTime;
			// Linear blend by elapsed fraction: with movetime 0.25 and curtime 0.1 the layer is
			// 40% of the way there. Past movetime it lands on targetPos and switches to
			// MMT_DEFAULT, which stops further movement.
			if(curtime <= movetime)
			{
				pos = Vector3.Lerp(oldPos,targetPos,curtime/movetime);
			}else{
				pos = targetPos;
				type = MapMoveType.MMT_DEFAULT;
			}
			lobbyBg.transform.localPosition = pos;
			lobbyBg2.transform.localPosition = lobbyBg.transform.localPosition * bg2Value + new Vector3(0,38,0);
			break;
		}
		case MapMoveType.MMT_MOVELEFT:
		case MapMoveType.MMT_MOVERIGHT:
		{
			break;
		}
		case MapMoveType.MMT_DEFAULT:
		default:
			break;
		}
	}

	public void OnDragStart()
	{
        if (touchPos.Equals(Vector3.zero))
		{
            touchPos = (Vector3)Input.GetTouch(0).position;
            // The drag is measured from the current stop's position, not from where the layer
            // actually sits.
            oldPos = new Vector3(bgOffsets[offsetIndex], 0, 0); 
			nowPos = touchPos;
        }
	}

	public void OnDragEnd()
	{
		curtime = 0;
        touchPos = Vector3.zero;

        Vector3 pos = Vector3.zero;
        pos = (Vector3)Input.GetTouch(0).position;

        // Compares the release touch with the last position seen in CheckMove; a difference above
        // checkSpeed counts as a flick and overrides the type chosen by distance, with the
        // direction taken from which side the release lies on.
        float offsetSpeed = Mathf.Abs(nowPos.x - pos.x);
        int typeForSpeed = pos.x < nowPos.x ? 1 : -1;
        if (offsetSpeed > checkSpeed)
        {
            if (typeForSpeed == -1)
            {
                type = MapMoveType.MMT_MOVELEFT;
            }
            else
            {
                type = MapMoveType.MMT_MOVERIGHT;
            }
        }
		switch (type) 
		{
		case MapMoveType.MMT_NONE:
		{
		    // No page change, so the layer glides from where it was released back to the stop the
		    // drag began from.
		    targetPos = oldPos;
			oldPos = lobbyBg.transform.localPosition;
			break;
		}
		case MapMoveType.MMT_MOVELEFT:
		{
			// MMT_MOVELEFT lowers the index, for example from 1 to 0, giving x 480; it is clamped
			// to indexValue.x and then animated by AutoMove through MMT_NONE.
			offsetIndex--;
            if (offsetIndex < indexValue.x) offsetIndex = (int)indexValue.x;
            targetPos = new Vector3(bgOffsets[offsetIndex], 0, 0);
			oldPos = lobbyBg.transform.localPosition;
			type = MapMoveType.MMT_NONE;
			break;
		}
		case MapMoveType.MMT_MOVERIGHT:
		{
			offsetIndex++;
            if (offsetIndex > indexValue.y) offsetIndex = (int)indexValue.y;
            targetPos = new Vector3(bgOffsets[offsetIndex], 0, 0);
			oldPos = lobbyBg.transform.localPosition;
			type = MapMoveType.MMT_NONE;
			break;
		}
		case MapMoveType.MMT_DEFAULT:
		default:
			break;
		}
	}

	/// <summary>
    /// 按照给定类型自动移动
	/// </summary>
	/// <param name="mapState">Map state.</param>
    public void SetAutoMoveByType(EMapState mapState)
    {
        // Resetting curtime restarts the glide from the layer's current position toward the chosen
        // stop.
        curtime = 0;
        switch (mapState)
        {
            // Center sets the type to NONE so AutoMove animates toward the center point.
            case EMapState.Center:
                //设定目标位置 
                offsetIndex = 1;
                targetPos = new Vector3(bgOffsets[offsetIndex], 0, 0);
                oldPos = lobbyBg.transform.localPosition;
                type = MapMoveType.MMT_NONE;
                break;
            case EMapState.Left:
                offsetIndex = 0;
                targetPos = new Vector3(bgOffsets[offsetIndex], 0, 0);
                oldPos = lobbyBg.transform.localPosition;
                //设定移动方向
                type = MapMoveType.MMT_NONE;
                break;
            case EMapState.Right:
                offsetIndex = 2;
                targetPos = new Vector3(bgOffsets[offsetIndex], 0, 0);
                oldPos = lobbyBg.transform.localPosition;
                //设定移动方向
                type = MapMoveType.MMT_NONE;
                break;
            default:
                break;
        }
    }
}
