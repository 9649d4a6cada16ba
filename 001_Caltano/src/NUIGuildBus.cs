/*
 * Places and animates a guild bus marker on the fort map, and keeps a road strip drawn between the
 * bus and a fort. SetBusInfo is the entry point. It snaps an idle bus onto its fort, but places a
 * moving bus partway along its route and hands it to ClientMoveTo. iTween drives the motion and
 * calls OnBusMove on every update to reshape the road. On arrival it calls OnBusBoard, which makes
 * the target fort the new origin. originFort, targetFort, busInfo and the single lazily created
 * road are shared by all these steps. SetBusInfo and OnBusBoard both end by calling a Lua function
 * of the same name on the object's NLuaWidgetBase.
 */
using UnityEngine;
using System.Collections;

public class NUIGuildBus : MonoBehaviour {

    public delegate int MoveEndCallback( int fordid );
    
    public UISprite busIcon;
    public UILabel nameLabel;
    public GameObject childRoot;

    /// <summary>
    /// Fort the bus last anchored at or started from. ClientMoveTo looks up its road starting here,
    /// so this must be set before it runs.
    /// </summary>
    private NUIFortItem originFort;
    /// <summary>
    /// Destination of the running client move. It is cleared on arrival, and DrawRoadToTarget then
    /// does nothing.
    /// </summary>
    private NUIFortItem targetFort;

    /// <summary>
    /// The one road component on childRoot. It is added on the first CreateRoad and reused for
    /// every later drawing.
    /// </summary>
    private NUIFortRoad dynamicRoad;

    /// <summary>
    /// Last info passed to SetBusInfo. CreateRoad reads its side from it, and OnBusBoard reports
    /// arrival through it.
    /// </summary>
    private GuildBusInfo busInfo;

	public  bool StopStop = false;

	void Start () {
	
	}

    public void SetChildVisible( bool visible_ )
    {
        childRoot.SetActive( visible_ );
    }

    public bool IsChildVisible()
    {
        return childRoot.activeSelf;
    }

    public void SetBusInfo( GuildBusInfo businfo )
    {
		NDebug.Log("NUIGuildBus SetBusInfo");
		busInfo = businfo;
		NUIFortRoot fortRoot = NGUITools.FindInParents<NUIFortRoot>( gameObject );

        // An idle bus sits on a fort, so any running tween is stopped before the bus is snapped
        // there.
        if ( businfo.GetMoveState() == GuildBusInfo.MoveState.IDLE )
        {
			NDebug.Log("bus set to fort id "+businfo.GetFortId());
			NUIFortItem fortItem = fortRoot.GetFortItemById( businfo.GetFortId() );
			StopMoving();

            Anchor( fortItem );
                       
            DrawRoadFromOrigin();
            
        }
        else
        {
			NDebug.Log(businfo.GetFromFortId()+" set info from to "+businfo.GetEndFortId());
			NUIFortItem fromFort = fortRoot.GetFortItemById( businfo.GetFromFortId() );
			NUIFortItem targetFort = fortRoot.GetFortItemById( businfo.GetEndFortId() );
			
			//设置巴士现在的位置
			Vector3 locatePosition = Vector3.Lerp(fromFort.transform.localPosition,targetFort.transform.localPosition,
			                            businfo.GetMovePercent());
			// Lerp clamps the percent to 0..1, so with 0.25 the bus sits a quarter of the way from
			// the start fort to the end fort.
			transform.localPosition = locatePosition;
			
			//计算出剩余时间
			float needTime = (businfo.GetEndTime() - businfo.GetStartTime())/1000 ;
			// originFort must be set before ClientMoveTo, which looks up the road between it and
			// the target.
			originFort = fromFort;

			NDebug.Log("NEED TIME "+ needTime + "  " + businfo.GetMovePercent());
			// The tween time is the full duration scaled by the part not yet travelled. A duration
			// of 40 after the division by 1000 and a percent of 0.25 give a 30 second tween.
			ClientMoveTo( targetFort , needTime * (1-businfo.GetMovePercent()));
            
        }

        LuaScriptMgr.Instance.CallOjectLuaFunction( gameObject.GetComponent<NLuaWidgetBase>(),
            "SetBusInfo", businfo);
        

        
    }

    /// <summary>
    /// Waits one frame, then snaps the bus onto the fort's world position.
    /// </summary>
    IEnumerator AnchorToFort( NUIFortItem item )
    {
        yield return null;
        transform.position = item.transform.position;
    }

    public GuildBusInfo GetBusInfo()
    {
        return busInfo;
    }

    public void StopMoving()
    {
        // Halts every iTween running on this object, so a new move or anchor starts from a
        // standstill.
        iTween.Stop(gameObject);
    }

    public void Anchor( NUIFortItem orignfort  )
    {
        // Recording the fort here makes it the start of the next road and of the next
        // ClientMoveTo.
        originFort = orignfort;
        Debug.Log("anchor to "+originFort.transform.name);

        transform.position = originFort.transform.position;
    }

	public void MoveTo( NUIFortItem fort , float needtime) 
	{
        // Only sends a request to move this bus from its current fort to the chosen fort. The bus
        // itself is not moved here.
        NGlobal.MGame.FightPlayerPackage.MoveArmyReq(GetBusInfo().GetUniqueName(),GetBusInfo().GetFortId(),
                                                 fort.GetFortInfo().FortID);

    }

    public void ClientMoveTo( NUIFortItem fort , float needtime)
    {
		NDebug.Log("ClientMoveTo");
        targetFort = fort;

        NUIFortRoot fortRoot = NGUITools.FindInParents<NUIFortRoot>(gameObject);
		NDebug.Log(string.Format("find road {0} {1}" , originFort.transform.name , targetFort.transform.name));
        // With no road between the two forts, the method logs and returns before any tween starts.
        // targetFort keeps the new fort even then.
        Transform road = fortRoot.FindRoad( originFort.transform , targetFort.transform);

        if ( road == null)
        {
			NDebug.LogError("NUIGuildBus can't find the road");
            return;
        }

        StopMoving();

        // The tween runs in local space ("islocal"), so the fort's world position is converted
        // into the parent's space first.
        Vector3 target = transform.parent.InverseTransformPoint(targetFort.transform.position);

        // Linear easing keeps the speed constant. iTween sends OnBusMove on every update and
        // OnBusBoard at the end to this object by method name.
        iTween.MoveTo( gameObject ,iTween.Hash(
            "islocal" , true,
            "position" , target,
            "time" , needtime,
            "easeType" , iTween.EaseType.linear,
            "oncomplete" , "OnBusBoard",
            "oncompletetarget" , gameObject,
            "onupdate" , "OnBusMove",
            "onupdatetarget" , gameObject
            ));

        // The road is drawn once the tween has started, then reshaped on each OnBusMove.
        DrawRoadToTarget();
	}

	public void MoveToOffset(Vector3 localpos,float time)
	{
        StopMoving();

        iTween.MoveTo( gameObject ,iTween.Hash(
            "islocal" , true,
            "position" , localpos,
            "time" , time,
            "easeType" , iTween.EaseType.linear
            ));
	}

    public void MoveBias(Vector3 worldpos, float time )
    {
        // Unlike MoveToOffset, this does not stop a running tween first.
        Vector3 target = transform.parent.InverseTransformPoint(worldpos);
        iTween.MoveTo( gameObject,iTween.Hash(
            "islocal" , true,
            "position" , target,
            "time" , time,
            "easeType" , iTween.EaseType.linear
            ));
    }

    public void OnBusMove()
    {
        UpdateRoadMesh();     
    }

    public void OnBusBoard()
    {
        // The bus info is told the end fort was reached before the local forts are swapped.
        GetBusInfo().ArriveFort( GetBusInfo().GetEndFortId() );
        
        // The finished target becomes the origin and the bus snaps onto it. Nulling targetFort
        // stops road drawing toward it.
        originFort = targetFort;
        Anchor( originFort );
        targetFort = null;


        LuaScriptMgr.Instance.CallOjectLuaFunction( gameObject.GetComponent<NLuaWidgetBase>(),
            "OnBusBoard");
    }

    public void PostArriveFortMsg()
    {

    }

	public void SetBusOffset(Vector3 offset)
	{

		MoveToOffset(offset,2f);
	}


    public NUIFortRoad GetRoad()
    {
        return dynamicRoad;
    }


    public void UpdateRoadMesh()
    {
        if (dynamicRoad != null)
        {
            dynamicRoad.UpdateRoadMeshWithDepth(-20);
        }
    }

    public NUIFortRoad CreateRoad( Transform a , Transform b, int depth = 0 )
    {
        // Only one road is ever added to childRoot; later calls redraw the same component.
        if (dynamicRoad == null)
        {
            dynamicRoad = childRoot.AddComponent<NUIFortRoad>();
        }
        
        dynamicRoad.DrawRoad(a, b, depth);

        NUIFortRoot fortroot = NGUITools.FindInParents<NUIFortRoot>(gameObject);
        // busInfo must already be set. Own-side buses get the fort root's self material, and all
        // others get its enemy material.
        if (busInfo.IsMySide())
        {
            dynamicRoad.SetMaterial(fortroot.toTargetSelfMaterial);

        }
        else
            dynamicRoad.SetMaterial(fortroot.toTargetAnemyMaterial);

        return dynamicRoad;
    }

    public void DrawRoadToTarget()
    {
        if (targetFort == null)
        {
            return;
        }

        NUIFortRoot fortroot = NGUITools.FindInParents<NUIFortRoot>( gameObject );

        if (dynamicRoad == null)
        {
            // The first call builds the road from the bus to the target; later calls only reshape
            // it.
            dynamicRoad = CreateRoad(transform , targetFort.transform,-20);
        }

        // The mesh spans from the target fort back to the bus's current position, so it shortens
        // as the bus approaches.
        dynamicRoad.UpdateRoadMesh(targetFort.transform, transform);


    }

    public void DrawRoadFromOrigin()
    {
		NDebug.Log("DrawRoadFromOrigin");
        // Nothing is drawn until the bus has anchored at, or started from, some fort.
        if ( originFort == null)
        {
            return;
        }

        NUIFortRoot fortroot = NGUITools.FindInParents<NUIFortRoot>(gameObject);
        if (dynamicRoad == null)
        {
            dynamicRoad = CreateRoad(originFort.transform, transform, -20);
        }

        // Spans from the origin fort to the bus. For a bus just anchored by Anchor, both ends
        // coincide.
        dynamicRoad.UpdateRoadMesh(originFort.transform, transform);


    }

    public void DrawRoadNothing()
    {
        if (dynamicRoad == null)
        {
            return;
        }

        // Giving both ends the bus's own transform collapses the road to zero length while keeping
        // the component for reuse.
        dynamicRoad.UpdateRoadMesh(transform, transform);
    }

}
