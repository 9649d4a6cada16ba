/*
 * Pans the guild map by dragging and centers it on a given point. Both actions move the map's
 * grandparent transform while keeping the top-left and bottom-right anchors at or beyond the
 * camera's viewport edges. The pop button panel is shifted by the same amount. A drag start or a
 * click parks that panel far off screen under the NUIGuildMap instead.
 */
using UnityEngine;

public class NUIGuildMapMove : MonoBehaviour {

	public Transform topLeftAnchor;
	public Transform bottomRightAnchor;

	private int mapWidth;
	private int mapHeight;

    public NUIGuildMapMove()
    {

    }

	// Use this for initialization
	void Start () {
		mapWidth = GetComponent<UITexture>().width ;
		mapHeight = GetComponent<UITexture>().height ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnDrag(Vector2 delta)
	{

		Transform target = transform.parent.parent;
		Vector3 posDelta = new Vector3(delta.x,delta.y,0);

		// The anchors are tested where they would be after the move, in viewport space, where 0..1
		// spans the screen and y grows upward.
		Vector3 topLeftPos = UICamera.mainCamera.WorldToViewportPoint(topLeftAnchor.parent.TransformPoint(topLeftAnchor.localPosition+posDelta));
		Vector3 bottomRightPos = UICamera.mainCamera.WorldToViewportPoint(bottomRightAnchor.parent.TransformPoint(bottomRightAnchor.localPosition+posDelta));

		// A failing axis is dropped entirely rather than shortened. If a 30 unit drag to the right
		// would put the top-left anchor at viewport x 0.02, the map does not move horizontally at
		// all.
		if ( topLeftPos.x > 0)
		{
			posDelta.x = 0;
		}

		if (topLeftPos.y < 1 )
		{
			posDelta.y = 0;
		}

		if (bottomRightPos.x < 1 )
		{
			posDelta.x = 0;
		}

		if ( bottomRightPos.y > 0)
		{
			posDelta.y = 0;
		}

		target.localPosition +=  posDelta;
		NUIGuildMap guildmap = NGUITools.FindInParents<NUIGuildMap>(gameObject);
		// The pop panel follows by the same local delta.
		guildmap.popButtonPanel.transform.localPosition += posDelta;
	}

	public void OnDragStart()
	{
		NUIGuildMap guildMap = NGUITools.FindInParents<NUIGuildMap>(gameObject);
		// Reparenting to the map and moving the panel to -5000,-5000 keeps it out of view until it
		// is placed again.
		guildMap.popButtonPanel.transform.parent = guildMap.transform;
		guildMap.popButtonPanel.transform.localPosition = new Vector3(-5000,-5000,0);
	}

	public void OnClick()
	{
		NUIGuildMap guildMap = NGUITools.FindInParents<NUIGuildMap>(gameObject);
		guildMap.popButtonPanel.transform.parent = guildMap.transform;
		guildMap.popButtonPanel.transform.localPosition = new Vector3(-5000,-5000,0);
	}

	public void CenterFortPosition(NUIFortItem fort)
	{
		CenterToPosition(fort.transform.position);
	}

	public void CenterToPosition(Vector3 center)
	{
		NDebug.Log("CenterToPosition");
		if (UICamera.mainCamera == null)
		{
			NDebug.LogError("UICamera.mainCamera null");
		}

        Vector3 centerViewWorld = UICamera.mainCamera.ViewportToWorldPoint(new Vector3(0.5f,0.5f,0));

        // deltaPos is the world shift that would bring center to the middle of the view.
        Vector3 deltaPos = centerViewWorld - center;

		Vector3 topLeftPos = topLeftAnchor.position + deltaPos;
		Vector3 bottomRightPos = bottomRightAnchor.position + deltaPos;

		Vector3 topLeftInViewport = UICamera.mainCamera.WorldToViewportPoint(topLeftPos);
		Vector3 bottomRightInViewport = UICamera.mainCamera.WorldToViewportPoint(bottomRightPos);


		float offsetx = deltaPos.x;
		float offsety = deltaPos.y;
		// Each failing edge replaces that axis offset with one that puts the anchor just outside
		// the view, at viewport -0.01 or 1.01. Right and bottom are checked last, so they win when
		// both edges of an axis fail.
		if ( topLeftInViewport.x > 0)
		{
            Vector3 topLeft = UICamera.mainCamera.ViewportToWorldPoint(new Vector3(-0.01f, 1.01f, 0));
            offsetx = topLeft.x - topLeftAnchor.position.x;
		}

		if (topLeftInViewport.y < 1 )
		{
            Vector3 topLeft = UICamera.mainCamera.ViewportToWorldPoint(new Vector3(-0.01f, 1.01f, 0));
			offsety = topLeft.y - topLeftAnchor.position.y;
		}

		if (bottomRightInViewport.x < 1 )
		{
            Vector3 bottomRight = UICamera.mainCamera.ViewportToWorldPoint(new Vector3(1.01f, -0.01f, 0));
            offsetx = bottomRight.x - bottomRightAnchor.position.x;
		}

		if ( bottomRightInViewport.y > 0)
		{
            Vector3 bottomRight = UICamera.mainCamera.ViewportToWorldPoint(new Vector3(1.01f, -0.01f, 0));
			offsety = bottomRight.y - bottomRightAnchor.position.y;
		}

		Transform target = transform.parent.parent;
		// The offsets are in world space, so position rather than localPosition is moved here.
		target.position += new Vector3(offsetx,offsety,0) ;

		NUIGuildMap guildmap = NGUITools.FindInParents<NUIGuildMap>(gameObject);
		guildmap.popButtonPanel.transform.position += new Vector3(offsetx,offsety,0) ;

	}


}
