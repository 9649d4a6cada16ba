/*
 * Runs the guild map's overlay controls: the quit menu, the time-left labels, centering on the
 * player's own bus, and an arrow pointing to that bus when it nears the screen border. The bus is
 * reached through the child NUIFortRoot each time it is needed. Centering is handed to the child
 * NUIGuildMapMove.
 */
using UnityEngine;

public class NUIGuildMap : MonoBehaviour {

	public NUIGuildFightQuitMenu quitMenu;
	public GameObject positionArrow;
	public GameObject popButtonPanel;
    public NUIGuildTimeLeftLabel busTimeLeftScript;
    public NUIGuildTimeLeftLabel speedUpTimeLeftScript;

	private int skipFrame = 0;



    public NUIGuildMap()
    {

    }

	public void Awake()
	{


	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// The arrow check is skipped on every 15th frame and runs on the other 14.
		skipFrame++;
		if(skipFrame%15 == 0)
			return;
		ArrowDetect();
	}

	public NUIFortRoot GetFortRootScript()
	{
		NUIFortRoot fortRoot = gameObject.GetComponentInChildren<NUIFortRoot>();
		return fortRoot;
	}

	public void SetBusTimeLeft( long seconds )
	{
        // Here seconds is an absolute server time. For 1000 against a server time of 940, the
        // label starts at 60 seconds and counts down.
        long serverTime = NGlobal.MGame.ServerTime();
        Debug.Log(seconds.ToString() + " "+serverTime.ToString());
        string leftTimeStr = NManagerLanguage.TextByKeyAndValue("guild_popbutton_time");
        busTimeLeftScript.SetHeadText(leftTimeStr);
        busTimeLeftScript.SetLeftTime((int)((seconds - serverTime)));
        busTimeLeftScript.SetAutoRun(true);
	}

    public void SetFortMarchTimeLeft( int seconds )
    {
        string leftTimeStr = NManagerLanguage.TextByKeyAndValue("guild_popbutton_time");
        busTimeLeftScript.SetHeadText(leftTimeStr);
        // Unlike SetBusTimeLeft, the value is shown as given and the label does not count down.
        busTimeLeftScript.SetLeftTime(seconds);
        busTimeLeftScript.SetAutoRun(false);
    }

	public void OnQuitButotnClicked()
	{
		quitMenu.SetVisible(true);
	}

	public void OnPositionArrowClicked()
	{
		NUIFortRoot fortRoot = gameObject.GetComponentInChildren<NUIFortRoot>();
		// With no fort root or no own bus, the click does nothing.
		if (fortRoot == null)
		{
			return;
		}

		NUIGuildBus myBus = fortRoot.GetMyBus();
		if (myBus == null)
		{
			return;
		}
		NUIGuildMapMove moveScript = gameObject.GetComponentInChildren<NUIGuildMapMove>();
		moveScript.CenterToPosition(myBus.transform.position);
	}

    public void PopButtonCenterToPosition(Vector3 pos)
    {
        NUIGuildMapMove moveScript = gameObject.GetComponentInChildren<NUIGuildMapMove>();
        moveScript.CenterToPosition(pos);
    }

	public void ArrowDetect()
	{
		NUIFortRoot fortRoot = GetFortRootScript();
		if (fortRoot == null)
			return ;
		
		NUIGuildBus myBus = fortRoot.GetMyBus();
		if (myBus == null)
			return ;
		
		
		// Viewport coordinates run from 0 to 1 across the screen. An x outside 0.1..0.9 or a y
		// outside 0.35..0.75 shows the arrow, so a bus at x 0.95 gets one.
		Vector3 posInScreen = UICamera.mainCamera.WorldToViewportPoint(myBus.transform.position);
		
		if (posInScreen.x < 0.1f || posInScreen.x > 0.9f)
		{
			positionArrow.gameObject.SetActive(true);
			// The arrow aims from itself toward the bus. The direction's z is replaced by the
			// arrow's own z before LookRotation, and the arrow is then turned -90 degrees about
			// its local up axis.
			Vector3 hisPostion = myBus.transform.position - positionArrow.transform.position;
			hisPostion.z = positionArrow.transform.position.z;
			positionArrow.transform.rotation = Quaternion.LookRotation(hisPostion, Vector3.up);
			positionArrow.transform.Rotate(Vector3.up, -90, Space.Self);
		}
		else if ( posInScreen.y < 0.35f || posInScreen.y > 0.75)
		{
			positionArrow.gameObject.SetActive(true);
			Vector3 hisPostion = myBus.transform.position - positionArrow.transform.position;
			hisPostion.z = positionArrow.transform.position.z;
			positionArrow.transform.rotation = Quaternion.LookRotation(hisPostion, Vector3.up);
			positionArrow.transform.Rotate(Vector3.up, -90, Space.Self);
		}
		else
		{
			// Inside the middle region, the arrow is hidden.
			positionArrow.gameObject.SetActive(false);
		}
	}

    public void AttatchToBus( int userid, int zoneid )
    {

    }

	public void OnSpeedUpButtonClicked()
	{
        NDebug.Log("OnSpeedUpButtonClicked");
		NUIFortRoot fortRoot = GetFortRootScript();
		if (fortRoot == null)
			return ;
		
		NUIGuildBus myBus = fortRoot.GetMyBus();
		if (myBus == null)
			return ;

	}
}
