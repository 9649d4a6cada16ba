/*
 * Shows a level type's chapters as a sliding strip and moves between them. OpenPanel records the
 * level type and a target level, which can be clamped by trace mode. InitLevelMap then picks the
 * chapter to show, rebuilds a single chapter item, and starts the reward sequence if a finished
 * chapter has an unclaimed award. Buttons and swipes go through OnLeftMove/OnRightMove into
 * CalculateMove, which creates a neighbour chapter, keeps at most three items and starts a slide.
 * FixedUpdate animates the slide, and CalculateItemsPos re-centres the strip when it ends.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using com.norbelio.common.proto.client;
 
public class UILevelMap : NViewBase
{
    
	/// <summary>
	/// Live chapter items kept in ascending chapterIndex order, because new chapters are appended
	/// on the left move and inserted at 0 on the right move. The trimming code relies on that order
	/// when it removes index 0 or index 2.
	/// </summary>
	List<NChapterItem> chapterItems = new List<NChapterItem>();
	//章节数量，不同对别或不同类型的
	int	chaptercount = 1;
	int curchapter = 0; //当前章节号 ,最大章节为chaptercount-1，最小为0
	
	public float widthInterval;//章节地图宽度
	public float touchInterval = 25;//拖动的间隔 
	
	public GameObject parentObj;//父节点
	float parentHight = 30;//父节点高度
	public float parentMoveTime;	//父节点移动所需时间
	public AnimationCurve parentCurve;//父节点移动曲线
	
	public GameObject leftBtn;//左切换章节按钮
	public GameObject rightBtn;//右切换章节按钮
	
	public NChangeTextAnimation titleName;//章节名称
	public UISprite titleLeft;
	public UISprite titleRight;
	
	bool startmove = false;//是否在移动
	float curMoveTime = 0;//当前移动时间
	float targetX = 0;//目标位置x
	
	/// <summary>
	/// Set only in InitLevelMap and passed to every chapter item created afterwards.
	/// </summary>
	int curLevelId;//当前挑战章节id，用来计算前面章节的副本状态
	
	public NUIWidgetLevelMap widgetLevelMap;
	
	
	
	public ParticleSystem caidai;
	public ParticleSystem caipao;
	
	/// <summary>
	/// Makes the first InitLevelMap after OpenPanel set the title through InitText; later calls set
	/// it through TargetText.
	/// </summary>
	bool isopenpanel = false;
	
	/// <summary>
	/// Last chapter index shown for each level type. InitLevelMap and CalculateMove write it, and
	/// OpenPanel clears it, so a remembered position lasts only until the panel is opened again.
	/// </summary>
	System.Collections.Generic.Dictionary<LevelType, int> dictLevel = new Dictionary<LevelType, int>() ;
	
	bool istrace = false	;//是否要堆栈掉当前位置
	int traceId = -1;//堆栈id

    /// <summary>
    /// False while a slide is running; CalculateMove ignores requests during that time.
    /// </summary>
    public bool CanMove
    {
        get { return !startmove; }

    }
	
	void OnDestroy ()
	{
		chapterItems.Clear ();
	}
	
	public override void OpenPanel (NIntent panelData)
	{
		base.OpenPanel (panelData);
		
		dictLevel.Clear();
		
		widgetLevelMap.prelevelid.Clear();
		
		isopenpanel = true;
		
		// In trace mode, a traced level that lies beyond the player's current level falls back to
		// the current level. That means a later chapter, or the same chapter with a higher level
		// number; for example, a trace into chapter 5 while the current level is in chapter 3 uses
		// the current level.
		istrace = panelData.Value<bool>("PreLevelTrace");
		int newLevelId = panelData.Value<int>("PreLevelId");
		LevelType levelType = panelData.Value<LevelType>("PreLevelType");
		
		if(istrace){
			traceId = newLevelId;
		
			// This local hides the field of the same name; the field itself is assigned only in
			// InitLevelMap.
			int curLevelId = NGlobal.MGame.GetCurLevelId(levelType);
			
			NMapInfo curMapInfo =  NGlobal.MapInfoList[curLevelId];
			NMapInfo traceMapInfo =  NGlobal.MapInfoList[traceId];
			if(traceMapInfo.chapter > curMapInfo.chapter){
				traceId = curLevelId;
				newLevelId = curLevelId;
			}else if(traceMapInfo.chapter == curMapInfo.chapter && traceMapInfo.level > curMapInfo.level){
				traceId = curLevelId;
				newLevelId = curLevelId;
			}
		}else{
			traceId = -1;
		}
		
		
		// Stores the target level for this type; InitLevelMap reads it back through Prelevelid and
		// clears the dictionary afterwards.
		widgetLevelMap.prelevelid[levelType] = newLevelId;
		
		widgetLevelMap.CurrentType = levelType;
		
    }
	/// <summary>
	/// Every item's box animation is reset, but only the centred chapter's levels are refreshed.
	/// The nightmare limit label is shown when the selected level's map is itself of nightmare
	/// type.
	/// </summary>
	public override void RefreshPanel ()
	{
		base.RefreshPanel ();
		
		for(int i = 0;i<chapterItems.Count;i++){
			chapterItems[i].ResetBoxAnimation();
			if(chapterItems[i].chapterIndex == curchapter){
				chapterItems[i].ResetLevelChapter();
			}
		}
		
		if (widgetLevelMap.CurrentType.Equals(LevelType.LevelTypeLevelNightmare))
		{
			NMapInfo curLevelMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
			
			if (curLevelMapInfo != null && curLevelMapInfo.type == (int)LevelType.LevelTypeLevelNightmare)
			{
				SetTotalLimitTimesLabel(true);
			}
		}
		
		
	}
	
	/// <summary>
	/// Sets title sprites and the limit label for the current type, then picks curchapter as a
	/// 0-based index. The choice checks a pending chapter reward first, then the target level or a
	/// remembered chapter, then a default based on progress. It rebuilds the strip with just that
	/// chapter and starts the reward sequence when needed.
	/// </summary>
	public void InitLevelMap(){
		
		if (widgetLevelMap.CurrentType.Equals(LevelType.LevelTypeOrdinary))
		{
			titleLeft.spriteName = "c3bg71";
			titleRight.spriteName = "c3bg71";
			
			SetTotalLimitTimesLabel(false);
		}
		else if (widgetLevelMap.CurrentType.Equals(LevelType.LevelTypeElite))
		{
			titleLeft.spriteName = "c3bg72";
			titleRight.spriteName = "c3bg72";
			
			SetTotalLimitTimesLabel(false);
		}
		else
		{
			titleLeft.spriteName = "c3bg72";
			titleRight.spriteName = "c3bg72";
			
			SetTotalLimitTimesLabel(true);
		}
		
		
		
		curLevelId = NGlobal.MGame.GetCurLevelId(widgetLevelMap.CurrentType);
		int lastLevelId = NGlobal.MGame.GetLastAddId(widgetLevelMap.CurrentType);
		int prelevelId = widgetLevelMap.Prelevelid;
		
		NMapInfo curLevelMapInfo = NGlobal.MapInfoList[curLevelId];
		chaptercount = curLevelMapInfo.chapter;
		
		NMapInfo lastEndMap = null;
		LevelData leveldata = null;
		bool newEnter = false;
		bool havePassChapter = false;
		
		// Scans chapters 1 to the current one and stops at the first chapter whose last level has
		// stars, an award defined and the award not yet taken. It also stops, without a match, at
		// the first last-level with no data. lastEndMap and leveldata keep the matched chapter's
		// values for the reward sequence.
		for(int i = 1 ; i <= curLevelMapInfo.chapter ; i++)
		{
			lastEndMap = NGlobal.MapInfoList.GetLastMapByChapter(widgetLevelMap.CurrentType, i);
			leveldata = NGlobal.MGame.LevelDataByLevelId(lastEndMap.ID);
			if(leveldata == null)
			{
				havePassChapter = false;
				break;
			}
			if(!leveldata.RewardedChapter && leveldata.Star > 0 && NGlobal.SysChapterAward.HaveAward(lastEndMap.ID))
			{
				havePassChapter = true;
				break;
			}
			
		}
		if(prelevelId == -1){
			if(havePassChapter){
				curchapter = lastEndMap.chapter-1;
			}else if(dictLevel.ContainsKey(widgetLevelMap.CurrentType)){
				newEnter = true;
				//跳回来的时候定位到曾经的位置
				curchapter = dictLevel[widgetLevelMap.CurrentType];
			}
		}else {
			NMapInfo preLevelMapInfo = NGlobal.MapInfoList[prelevelId];
			if(havePassChapter){
				curchapter = lastEndMap.chapter-1;
				
			}else if(prelevelId != lastLevelId || traceId != -1){
				curchapter = preLevelMapInfo.chapter-1;
			}else if(dictLevel.ContainsKey(widgetLevelMap.CurrentType)){
				newEnter = true;
				//跳回来的时候定位到曾经的位置
				curchapter = dictLevel[widgetLevelMap.CurrentType];
			}
			
		}
		
		// Default placement is the current chapter's index, or one earlier when the player's level
		// is below rankLimit. Elite and nightmare also step back while their chapter has reached
		// the ordinary chapter and the last ordinary level is unfinished. For example, current
		// chapter 4 with too low a rank gives index 2, which is chapter 3.
		if(!havePassChapter && !newEnter && !istrace){
			if (widgetLevelMap.CurrentType.Equals(LevelType.LevelTypeOrdinary))
			{
				if(NGlobal.MGame.playerInfo.Level < curLevelMapInfo.rankLimit && curLevelMapInfo.chapter > 1){
					curchapter = curLevelMapInfo.chapter-2;
				}else{
					curchapter = curLevelMapInfo.chapter-1;
				}
			}else if (widgetLevelMap.CurrentType.Equals(LevelType.LevelTypeElite))
			{
				int lastOrdinarId = NGlobal.MGame.GetLastOrdinaryId();
				bool lastIsPass = NGlobal.MGame.LevelIsComplete(lastOrdinarId);
				
				int curOrdinaryId = NGlobal.MGame.GetCurLevelId(LevelType.LevelTypeOrdinary);
				NMapInfo curOrdinaryMapInfo = NGlobal.MapInfoList[curOrdinaryId];
				
				if(curLevelMapInfo.chapter >= curOrdinaryMapInfo.chapter && !lastIsPass){
					curchapter = curLevelMapInfo.chapter-2;
				}else if(NGlobal.MGame.playerInfo.Level < curLevelMapInfo.rankLimit && curLevelMapInfo.chapter > 1){
					curchapter = curLevelMapInfo.chapter-2;
				}else{
					curchapter = curLevelMapInfo.chapter-1;
				}
			}else if(widgetLevelMap.CurrentType.Equals(LevelType.LevelTypeLevelNightmare)){
				int lastOrdinarId = NGlobal.MGame.GetLastOrdinaryId();
				bool lastIsPass = NGlobal.MGame.LevelIsComplete(lastOrdinarId);
				
				int curOrdinaryId = NGlobal.MGame.GetCurLevelId(LevelType.LevelTypeOrdinary);
				NMapInfo curOrdinaryMapInfo = NGlobal.MapInfoList[curOrdinaryId];
				
				if(curLevelMapInfo.chapter >= curOrdinaryMapInfo.chapter && !lastIsPass){
					curchapter = curLevelMapInfo.chapter-2;
				}else if(NGlobal.MGame.playerInfo.Level < curLevelMapInfo.rankLimit && curLevelMapInfo.chapter > 1){
					curchapter = curLevelMapInfo.chapter-2;
				}else{
					curchapter = curLevelMapInfo.chapter-1;
				}
			}
		}
		
		
		
		
		
		NIntent starBoxData = new NIntent ();
		// Star box data and chapter names use 1-based chapter numbers, so curchapter is shifted by
		// one.
		starBoxData.Push ("_chapter", curchapter + 1);
		starBoxData.Push ("_pveType", (int)widgetLevelMap.CurrentType);
		Push ("_starBoxData", starBoxData);
		
		if(isopenpanel){
			isopenpanel = false;
			titleName.InitText = NManagerGame.GetChapterName(curchapter+1, 200);
		}else{
			titleName.TargetText = NManagerGame.GetChapterName(curchapter+1, 200);
		}
		dictLevel[widgetLevelMap.CurrentType] = curchapter;
		
		// Clearing the target and resetting the last added id makes a later InitLevelMap without a
		// new OpenPanel follow the prelevelId == -1 path.
		widgetLevelMap.prelevelid.Clear();
		NGlobal.MGame.ResetLastAddId(widgetLevelMap.CurrentType);
		
		
		for (int i = 0; i < chapterItems.Count; i++) {
			DestroyObject (chapterItems [i].gameObject);
		}
		chapterItems.Clear ();
		
		NChapterItem item = CreateChapterItem (curchapter, curLevelId);
		chapterItems.Add (item);
		
		CalculateItemsPos ();
		
		
		
		// Only the items created above see the trace flag; chapters created later by sliding get
		// istrace false.
		istrace = false;
		
		
		if(havePassChapter){
			// Stopping coroutines first keeps two reward sequences from running at once.
			StopAllCoroutines();
			StartCoroutine(ShowPassChapter(leveldata, lastEndMap));
		}
		

	}
	
	/// <summary>
	/// Plays the celebration effects with MaskTouchEvent toggled off and back on, then requests the
	/// chapter award. The response marks the local level data as RewardedChapter by rebuilding and
	/// replacing it. When the reward popup closes, it applies the returned player info, cards and
	/// stuff, stops the effects and tries to move to the next chapter through OnLeftMove's usual
	/// gates.
	/// </summary>
	IEnumerator ShowPassChapter(LevelData leveldata, NMapInfo mapinfo)
	{
		NGlobal.MGame.MaskTouchEvent(false);
		caipao.Play();
		NManagerSoundEffect.Instance.PlaySound("cheers");
		yield return new WaitForSeconds(0.75f);
		caidai.gameObject.SetActive(true);
		caidai.Play();
		yield return new WaitForSeconds(0f);
		NGlobal.MGame.MaskTouchEvent(true);
	    
		NSysChapterAward award = NGlobal.SysChapterAward.GetAwardByLevelID(leveldata.LevelId);
		NRequest.RequestRewardChapterAward(leveldata.LevelId, delegate(RewardChapterAwardResponse result) {
			LevelData.Builder dataBuilder = leveldata.ToBuilder();
			dataBuilder.RewardedChapter = true;
			
            NDataLevelPackage package = NGlobal.MGame.LevelDataPackageByType (mapinfo .type);
            package.ReplaceLevelData (dataBuilder.Build ());
			
			ArrayList rewardList = new ArrayList();
			for( int i = 0; i < award.awardItemList.Count; ++i ){
				rewardList.Add( award.awardItemList[i] );
			}
			
			NContainerLobby.Instance.OpenRewardInfo( rewardList, ERewardTip.GetChapterReward, delegate() {
				NGlobal.MGame.playerInfo = result.Res.PlayerInfo;
				for (int i = 0; i < result.Res.OwnedCardInfoCount; i++) {
					NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo (result.Res.OwnedCardInfoList [i], true);
					NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo (result.Res.OwnedCardInfoList [i].ActorId);
				}
				
				for (int i = 0; i < result.Res.OwnedStuffInfoCount; i++) {
					NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo (result.Res.OwnedStuffInfoList [i]);
				}
				
				caidai.Stop();
				caidai.gameObject.SetActive(false);
				caipao.Stop();
				OnLeftMove();
			});			
		});
		
	}
	
	/// <summary>
	/// The offset is targetX scaled by the curve at elapsed/parentMoveTime. For example, with
	/// widthInterval 1000 a left move slides the strip to -1000, bringing the new item (laid out at
	/// +1000) to the centre. At the end CalculateItemsPos resets the strip to 0 and lays items out
	/// around the already-updated curchapter, so the picture does not jump.
	/// </summary>
	void FixedUpdate ()
	{
		if (startmove) {
			curMoveTime += Time.fixedDeltaTime;
			
			float mvrate = curMoveTime / parentMoveTime;
			float offsetx = targetX * parentCurve.Evaluate(mvrate);
			parentObj.transform.localPosition = new Vector3(offsetx , parentHight, 0);
			
			//移动完成时位置就位
			if (mvrate >= 1)
			{
				parentObj.transform.localPosition = new Vector3(targetX , parentHight, 0);
				curMoveTime = 0;
				startmove = false;
				CalculateItemsPos();
			}
		}
	}
	//返回
	public void OnReturn(){
		NContainerLobby.Instance.BackView();
	}
	//向右切换章节(章节变小)
	public void OnRightMove(){
		CalculateMove(1);
	}
	//向左切换章节(章节变大)
	public void OnLeftMove(){
		NMapInfo curLevelMapInfo = NGlobal.MapInfoList[curLevelId];
		
		if(widgetLevelMap.CurrentType.Equals(LevelType.LevelTypeOrdinary))
		{
			if(NGlobal.MGame.playerInfo.Level < curLevelMapInfo.rankLimit && curchapter+2 >= curLevelMapInfo.chapter){
				string msg = NManagerLanguage.TextByKeyAndValue(2130, curLevelMapInfo.rankLimit);
				NViewContainerBase.Instance.OpenTips(msg);
			}else{
				CalculateMove(2);
			}
		}
		else if (widgetLevelMap.CurrentType.Equals(LevelType.LevelTypeElite))
		{
			int lastOrdinarId = NGlobal.MGame.GetLastOrdinaryId();
			bool lastIsPass = NGlobal.MGame.LevelIsComplete(lastOrdinarId);
			
			int curOrdinaryId = NGlobal.MGame.GetCurLevelId(LevelType.LevelTypeOrdinary);
			NMapInfo curOrdinaryMapInfo = NGlobal.MapInfoList[curOrdinaryId];
			
			if(curchapter+2 >= curOrdinaryMapInfo.chapter && !lastIsPass){
				NViewContainerBase.Instance.OpenTips(2129);
			}else if(NGlobal.MGame.playerInfo.Level < curLevelMapInfo.rankLimit && curchapter+2 >= curLevelMapInfo.chapter){
				string msg = NManagerLanguage.TextByKeyAndValue(2130, curLevelMapInfo.rankLimit);
				NViewContainerBase.Instance.OpenTips(msg);
			}else{
				CalculateMove(2);
			}
		}
		else if(widgetLevelMap.CurrentType.Equals(LevelType.LevelTypeLevelNightmare))
		{
			int lastOrdinarId = NGlobal.MGame.GetLastOrdinaryId();
			bool lastIsPass = NGlobal.MGame.LevelIsComplete(lastOrdinarId);
			
			int curOrdinaryId = NGlobal.MGame.GetCurLevelId(LevelType.LevelTypeOrdinary);
			NMapInfo curOrdinaryMapInfo = NGlobal.MapInfoList[curOrdinaryId];
			
			if(curchapter+2 >= curOrdinaryMapInfo.chapter && !lastIsPass){
				NViewContainerBase.Instance.OpenTips(2129);
			}else if(NGlobal.MGame.playerInfo.Level < curLevelMapInfo.rankLimit && curchapter+2 >= curLevelMapInfo.chapter){
				string msg = NManagerLanguage.TextByKeyAndValue(2130, curLevelMapInfo.rankLimit);
				NViewContainerBase.Instance.OpenTips(msg);
			}else{
				CalculateMove(2);
			}
		}
		
	}
	
	/// <summary>
	/// The neighbour item is created and placed before curchapter changes, so it lands one width to
	/// the side of the old centre. Even when no move happens (sliding, or at an edge), the
	/// remembered chapter is still written and the star box data pushed again.
	/// </summary>
	private void CalculateMove (int dir)
	{
		if(startmove){
			return;
		}
		if (dir == 1 && CanRight()) {
			CalculateRightMove ();
			
			targetX = widthInterval;
			curchapter--;
			MoveEvent();
		} else {
			if (dir == 2 && CanLeft()) {
				CalculateLeftMove ();

				targetX = -widthInterval;
				curchapter++;
				MoveEvent();
			}
		}
		dictLevel[widgetLevelMap.CurrentType] = curchapter;
		
		NIntent starBoxData = new NIntent ();
		starBoxData.Push ("_chapter", curchapter + 1);
		starBoxData.Push ("_pveType", (int)widgetLevelMap.CurrentType);
		Push ("_starBoxData", starBoxData);
	}
	
	private void MoveEvent()
	{
		titleName.TargetText = NManagerGame.GetChapterName(curchapter+1, 200);
		startmove = true;
	    curMoveTime = 0;
	}
	
	//计算新的容器
	private void CalculateLeftMove ()
	{
		NChapterItem item = null;
		if (chapterItems.Count < 3 && !HaveItem (curchapter + 1)) {
			item = CreateChapterItem (curchapter + 1, curLevelId);
			chapterItems.Add (item);
			
			CalculateItemsPos ();
		}
		if (chapterItems.Count >= 3 && chapterItems [0].chapterIndex != curchapter) {
			item = chapterItems [0];
			chapterItems.RemoveAt (0);
			DestroyObject (item.gameObject);
		}
	}
	//计算新的容器
	private void CalculateRightMove ()
	{
		NChapterItem item = null;
		if (chapterItems.Count < 3 && !HaveItem (curchapter - 1)) {
			item = CreateChapterItem (curchapter - 1, curLevelId);
			chapterItems.Insert (0, item);
			CalculateItemsPos ();
		}
		if (chapterItems.Count >= 3 && chapterItems [2].chapterIndex != curchapter) {
			item = chapterItems [2];
			chapterItems.RemoveAt (2);
			DestroyObject (item.gameObject);
		}
	}
	private bool HaveItem (int chapterIndex)
	{
		for (int i = 0; i < chapterItems.Count; i++) {
			if (chapterItems [i].chapterIndex == chapterIndex) {
				return true;
			}
		}
		
		return false;
	}
	//根据章节id返回章节item
	private NChapterItem GetItem (int chapterIndex)
	{
		for (int i = 0; i < chapterItems.Count; i++) {
			if (chapterItems [i].chapterIndex == chapterIndex) {
				return chapterItems [i];
			}
		}
		
		return null;
	}
	//更新位置
	private void CalculateItemsPos ()
	{
		parentObj.transform.localPosition = new Vector3 (0, parentHight, 0);
		for (int i = 0; i < chapterItems.Count; i++) {
			float posx = (chapterItems [i].chapterIndex - curchapter) * widthInterval;
			chapterItems [i].transform.localPosition = new Vector3 (posx, 0, 0);
		}
		leftBtn.SetActive (CanLeft ());
		rightBtn.SetActive (CanRight ());
	}
	//是否可向左(章节增大的方向，例如从第1章变到第2章)
	bool CanLeft ()
	{
		return curchapter < chaptercount - 1;
	}
	//是否可向右(章节变小的方向，例如从第2章变到第1章)
	bool CanRight ()
	{
		return curchapter > 0;
	}
	
	//生成章节
	NChapterItem CreateChapterItem (int i, int curlevelid)
	{
		string resPath = string.Empty;
		
		if (widgetLevelMap.CurrentType == LevelType.LevelTypeOrdinary) 
		{
			resPath = NConstValue.chapterItemPath + i.ToString ();									//基础副本
		}
		else if (widgetLevelMap.CurrentType == LevelType.LevelTypeElite) 
		{
			resPath = NConstValue.chapterItemLtPath + i.ToString ();								//精英副本
		}
		else if (widgetLevelMap.CurrentType == LevelType.LevelTypeLevelNightmare) 
		{
			resPath = NConstValue.chapterItemNmPath + i.ToString ();								//噩梦副本
		}
		
		GameObject obj = Instantiate (Resources.Load (resPath)) as GameObject;
		obj.transform.parent = parentObj.transform;
		obj.transform.localScale = new Vector3 (1, 1, 1);
		NChapterItem chapterItem = obj.GetComponent<NChapterItem> ();
		chapterItem.chapterIndex = i;
		chapterItem.EventCreate (curlevelid, istrace, traceId, widgetLevelMap.CurrentType);
		return chapterItem;
	}
	
	/// <summary>
	/// Searches only the chapter items that currently exist, comparing level ids as strings; it
	/// returns null when none matches.
	/// </summary>
	public GameObject GetChapterItemById(int levelid){
		string lid = levelid.ToString();
		for (int i = 0; i < chapterItems.Count; i++) {
			for (int j = 0; j < chapterItems[i].levelItems.Length; j++) {
				if (chapterItems[i].levelItems[j].levelId.Equals(lid)) {
					return chapterItems[i].levelItems[j].gameObject;
				}
			}
	    }	
		return null;
	}
	
	/// <summary>
	/// The remaining nightmare count is the configured total minus NightmareDailyCount. The label
	/// text is updated even when visible_ hides it.
	/// </summary>
	public void SetTotalLimitTimesLabel(bool visible_)
	{
		totalLimitTimesLabel.gameObject.SetActive(visible_);
		
		int nightmare_total_times = NGlobal.SysConfig.GetIntConfigValue( "level_limit_times_nightmare" );
		int remain_nightmare_times = nightmare_total_times  -  NGlobal.MGame.LevelNightmarePackage.NightmareDailyCount;
		string levelLimitTotalTimesTrans = NManagerLanguage.TextByKeyAndValue("level_limit_total_times", remain_nightmare_times);
		
		totalLimitTimesLabel.text = levelLimitTotalTimesTrans;
	}
	public UILabel totalLimitTimesLabel;
	
	
	/// <summary>
	/// Vector3.zero marks that no drag is in progress, so only the first start position of a drag
	/// is recorded.
	/// </summary>
	Vector3 touchPos = Vector3.zero;
	void OnDragStart ()
	{
		if (touchPos == Vector3.zero) {
			touchPos = Input.GetTouch (0).position;
		}
	}
	
	/// <summary>
	/// A finger that moves left by at least touchInterval calls OnLeftMove; one that moves right by
	/// that much calls OnRightMove. For example, start x 300, end 270 and interval 25 give a
	/// difference of 30, which is a left move. The start point is cleared afterwards either way.
	/// </summary>
	void OnDragEnd ()
	{
		Vector3 endPos = Vector3.zero;
		endPos = Input.GetTouch (0).position;
		if (touchPos.x - endPos.x >= touchInterval) {
		    OnLeftMove();
		} else if (touchPos.x - endPos.x <= -touchInterval) {
		    OnRightMove();
		}
		touchPos = Vector3.zero;
	}
}
