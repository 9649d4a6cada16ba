/*
 * Fans game events out to several analytics services: AnySDK, an NAnalytics implementation,
 * AppsFlyer, a Facebook wrapper and the Caltano DCAgent. Initialize creates a single persistent
 * GameObject that carries this component. Unity then runs Start, which waits a frame, opens the
 * AnySDK session and launches CrontabInit, which waits another frame before initializing the
 * remaining services. The AnySDK session follows pause, resume and destroy. The public event
 * methods read player and zone data from NGlobal.MGame and translate it into each service's own
 * keys and value types.
 */
using System.Collections;
using com.norbelio.common.proto.client;
using anysdk;

public class NManagerAnalytics : UnityEngine.MonoBehaviour {

    /// <summary>
    /// Filled lazily by AnalyticsImpl on first use.
    /// </summary>
    private NAnalytics m_analyticsImpl = null;

    public NManagerAnalytics() {
    }

    private static NManagerAnalytics m_instance = null;
    public static NManagerAnalytics Instance{
        get {
            return m_instance;
        }
    }

    /// <summary>
    /// Only the first call builds the GameObject, and later calls do nothing. Instance stays null
    /// until this runs, and DontDestroyOnLoad keeps the object across scene loads.
    /// </summary>
    public static void Initialize() {
        if (m_instance == null) {
            UnityEngine.GameObject go = new UnityEngine.GameObject("NManagerAnalytics");
            go.AddComponent<NManagerAnalytics>();
            m_instance = go.GetComponent<NManagerAnalytics>();
            UnityEngine.GameObject.DontDestroyOnLoad(go);
        }
    }

    /// <summary>
    /// The only implementation constructed here is NAndroidAnalytics, whatever platform runs the
    /// code.
    /// </summary>
    private NAnalytics AnalyticsImpl {
        get {
            if (m_analyticsImpl == null) {
                m_analyticsImpl = new NAndroidAnalytics();
            }
            return m_analyticsImpl;
        }
    }

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the one-frame yield delays the AnySDK
    /// session until after the first frame. CrontabInit starts only after the session is open.
    /// </summary>
    IEnumerator Start() {
        yield return null;

        AnySDKAnalytics.getInstance().startSession();

        StartCoroutine(CrontabInit());
    }

    // Unity comes with MonoBehavior class, which has a callback called OnDestroy(),
    // it gets called when the script has to destroy all the objects bounded by it.
    private void OnDestroy(){
        // if game shutsdown
        AnySDKAnalytics.getInstance().stopSession();
    }

    IEnumerator CrontabInit() {
        yield return null;

        NDebug.Log("***Analytics Init***");

		// The NAnalytics service gets the channel name, while Caltano below is given the channel
		// ID.
		string channelName = NManagerChannel.ChannelName();
        AnalyticsImpl.Init("YOUR_XD_ANALYTICS_KEY", channelName, false);

        // Appsflyer init
		AppsFlyer.init ("YOUR_APPSFLYER_DEV_KEY");
		AppsFlyer.setAppID ("YOUR_APPSFLYER_APP_ID");

        // facebook
        NFacebook.FBInit();

		//Init caltano
		string dcAppId = string.Empty;
		dcAppId = "YOUR_DCAGENT_APP_ID";
        NDebug.Log("***Caltano***: {0}, {1}", dcAppId, NManagerChannel.ChannelId());
		Caltano.DCAgent.getInstance().initWithAppIdAndChannelId(dcAppId, NManagerChannel.ChannelId(), false);

        yield return null;
    }

    /// <summary>
    /// Pausing closes the AnySDK session and resuming opens a new one, matching the start in Start
    /// and the stop in OnDestroy.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus){
        if (pauseStatus){
            AnySDKAnalytics.getInstance().stopSession();
        } else {
            AnySDKAnalytics.getInstance().startSession();
        }
    }

	//Event map
	public void ChargeRequest(string orderId, string productId){
	}

	/// <summary>
	/// Revenue is the product's RMB price scaled by AppsflyerPayFactor and reported with currency
	/// USD; for example, RMB 6 with factor 0.15 gives 0.9. AppsFlyer receives the values as
	/// strings, while Facebook receives the float itself. An unknown productId leaves pInfo null
	/// and throws on the next line.
	/// </summary>
	public void ChargeSuccess(string orderId, string productId){
        NProductInfo pInfo = NGlobal.ProductList.ProductInfoByProductId(productId);
        float fRevenue = pInfo.RMB * NGlobal.MGame.AppsflyerPayFactor;

        System.Collections.Generic.Dictionary<string, string> eventValue = new System.Collections.Generic.Dictionary<string, string>();
        eventValue.Add("af_revenue", fRevenue.ToString());
        eventValue.Add("af_content_type", pInfo.ProductName);
        eventValue.Add("af_content_id", pInfo.ProductId);
        eventValue.Add("af_currency", "USD");
        EventAppsFlyer("af_purchase", eventValue);

        System.Collections.Generic.Dictionary<string, object> tempParams = new System.Collections.Generic.Dictionary<string, object>();
        tempParams.Add("af_revenue", fRevenue);
        tempParams.Add("af_content_type", pInfo.ProductName);
        tempParams.Add("af_content_id", pInfo.ProductId);
        tempParams.Add("af_currency", "USD");
        NFacebook.Purchase(fRevenue, "USD", tempParams);
    }

    /// <summary>
    /// The level ID fills both Level_Id and Seq_Num, and both arguments of LevelStart.
    /// </summary>
    public void StartLevel(int levelId){
        System.Collections.Generic.Dictionary<string, string> levelInfo = new System.Collections.Generic.Dictionary<string, string>();
        levelInfo["Level_Id"] = levelId.ToString();
        levelInfo["Seq_Num"] = levelId.ToString();
        AnySDKParam param = new AnySDKParam(levelInfo);
        AnySDKAnalytics.getInstance().callFuncWithParam("startLevel", param);

        AnalyticsImpl.LevelStart(levelId.ToString(), levelId.ToString());
    }
    
	/// <summary>
	/// A success sends finishLevel to AnySDK with the bare ID string. A failure sends failLevel
	/// with Fail_Reason fixed to "1", while the NAnalytics call gets an empty reason.
	/// </summary>
	public void EndLevel(int levelId, bool success=true){
        if (success) {
            AnySDKParam param = new AnySDKParam(levelId.ToString());
            AnySDKAnalytics.getInstance().callFuncWithParam("finishLevel", param);

            AnalyticsImpl.LevelFinish(levelId.ToString());
        } else {
            System.Collections.Generic.Dictionary<string, string> levelInfo = new System.Collections.Generic.Dictionary<string, string>();
            levelInfo["Level_Id"] = levelId.ToString();
            levelInfo["Fail_Reason"] = "1";
            AnySDKParam param = new AnySDKParam(levelInfo);
            AnySDKAnalytics.getInstance().callFuncWithParam("failLevel", param);

            AnalyticsImpl.LevelFail(levelId.ToString(), string.Empty);
        }
    }

    /// <summary>
    /// Refreshes the AnySDK account and the NAnalytics level on every call. AppsFlyer and Facebook
    /// only hear of levels 4 and above: level 3 sends them nothing, while level 4 sends af_level
    /// and fb_mobile_level.
    /// </summary>
    public void RoleLevel() {
        AnysdkRoleInfo();

        PlayerInfo pPlayerInfo = NGlobal.MGame.playerInfo;
        AnalyticsImpl.SetLevel(pPlayerInfo.Level);
 
 		//Appsflyer role info
 		if(NGlobal.MGame.playerInfo.Level >= 4){
            System.Collections.Generic.Dictionary<string, string> eventValue = new System.Collections.Generic.Dictionary<string, string>();
            eventValue.Add("af_role_level", NGlobal.MGame.playerInfo.Level.ToString());
            EventAppsFlyer("af_level", eventValue);
        
            System.Collections.Generic.Dictionary<string, object> tempParams = new System.Collections.Generic.Dictionary<string, object>();
            tempParams.Add("af_role_level", NGlobal.MGame.playerInfo.Level);
            NFacebook.Event("fb_mobile_level", NGlobal.MGame.playerInfo.Level, tempParams);
		}
    }

    /// <summary>
    /// Shared account key in the form channelId@userId; for example, channel 12 and user 345 give
    /// "12@345".
    /// </summary>
    string GetAccountId() {
        return string.Format("{0}@{1}", NManagerChannel.ChannelId(), NManagerChannel.Instance.UserId);
    }

    /// <summary>
    /// Account type, age and gender are sent as the fixed values 0, "1" and 2, and the server ID is
    /// the current ZoneID.
    /// </summary>
    void AnysdkRoleInfo() {
        PlayerInfo pPlayerInfo = NGlobal.MGame.playerInfo;

        System.Collections.Generic.Dictionary<string, string> roleInfo = new System.Collections.Generic.Dictionary<string, string>();
        roleInfo[eRoleInfo.Account_Id.ToString()] = GetAccountId();
        roleInfo[eRoleInfo.Account_Name.ToString()] = pPlayerInfo.NickName;
        roleInfo[eRoleInfo.Account_Type.ToString()] = System.Convert.ToString(0);
        roleInfo[eRoleInfo.Account_Level.ToString()] =  pPlayerInfo.Level.ToString();
        roleInfo[eRoleInfo.Account_Age.ToString()] =  "1";
        roleInfo[eRoleInfo.Account_Gender.ToString()] = System.Convert.ToString(2);
        roleInfo[eRoleInfo.Server_Id.ToString()] = NGlobal.MGame.ZoneID.ToString();
        AnySDKParam param = new AnySDKParam(roleInfo);
        AnySDKAnalytics.getInstance().callFuncWithParam("setAccount", param);
    }

    /// <summary>
    /// User type is 1 unless the account is a guest, in which case it is 2. The zone name, not the
    /// zone ID, is sent as the server.
    /// </summary>
    void XDRoleInfo() {
        // default user type is UNREGISTERED
        int iUserType = 1;
        if (NGlobal.MGame.GuestAccount) {
            iUserType = 2;
        }
        PlayerInfo pPlayerInfo = NGlobal.MGame.playerInfo;

        AnalyticsImpl.SetUser(GetAccountId(), pPlayerInfo.NickName, pPlayerInfo.Level, iUserType, NGlobal.MGame.GamePackage.ZoneName);
    }
        
    /// <summary>
    /// Caltano's account ID joins zone and user as zone_user, so zone 3 and user 1001 give
    /// "3_1001". The account type is fixed.
    /// </summary>
    void CaltanoRoleInfo() {
        PlayerInfo pPlayerInfo = NGlobal.MGame.playerInfo;

        // user info
        string realServerId = string.Format("{0}_{1}", NGlobal.MGame.ZoneID, pPlayerInfo.UserId);
        Caltano.DCAccount dcAccount = new Caltano.DCAccount(realServerId);
        dcAccount.accountType = "beltano";

        Caltano.DCAccount.login(dcAccount);
    }

    /// <summary>
    /// Sends the player's identity to AnySDK, the NAnalytics service and Caltano, in that order.
    /// </summary>
    public void RoleInfo() {
        AnysdkRoleInfo();
        XDRoleInfo();
        CaltanoRoleInfo();
    }

    public void OnCreateRole(){
        PlayerInfo pPlayerInfo = NGlobal.MGame.playerInfo;
        AnalyticsImpl.OnCreateRole(pPlayerInfo.NickName);
	}

	public void EventAppsFlyer(string eventType, System.Collections.Generic.Dictionary<string, string> eventValue){
		AppsFlyer.trackRichEvent (eventType, eventValue);
        // The event values are also written to the log as JSON.
        NDebug.Log("EventAppsFlyer eventType:{0}, eventValue:{1}", eventType, NORBELIO.MiniJSON.jsonEncode(eventValue));
	}

    /// <summary>
    /// Player fields are added only when playerInfo is not null; otherwise the event goes out with
    /// an empty dictionary. Any exception, including one from AnySDK, skips the Caltano call and is
    /// reduced to a generic error log.
    /// </summary>
    public void OpenEvent(string eventId) {
        // Anysdk
        try {
            System.Collections.Generic.Dictionary<string, string> data = new System.Collections.Generic.Dictionary<string, string>();

            PlayerInfo info = NGlobal.MGame.playerInfo;
            if (info != null) {
                data.Add("level", info.Level.ToString());
                data.Add("userId", info.UserId.ToString());
                data.Add("id", string.Format("{0}_{1}", NGlobal.MGame.ZoneID, info.UserId));
            }

            AnySDKAnalytics.getInstance().logEvent(eventId, data);

            // caltano
            CaltanoOnEvent(eventId, data);
        } catch (System.Exception) {
            UnityEngine.Debug.LogError("Analytics.openEvent error!");
        }
    }

    /// <summary>
    /// Caltano always receives a dictionary, because null is replaced by an empty one.
    /// </summary>
    void CaltanoOnEvent(string eventId, System.Collections.Generic.Dictionary<string, string> data) {
        NDebug.LogWarning("[Event]:{0}", eventId );
        
        if( data != null ){
            Caltano.DCEvent.onEvent(eventId, data);
        }
        else{
            Caltano.DCEvent.onEvent(eventId, new System.Collections.Generic.Dictionary<string, string>());
        }
    }
}
