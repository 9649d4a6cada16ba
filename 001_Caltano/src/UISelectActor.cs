/*
 * Runs a team-selection panel. OpenPanel reads the team type and any earlier team from the intent
 * and fills SelectIds from a semicolon-separated id string. DirtyData then sets how many slots may
 * be filled and puts each card that is still owned back into its slot, with a 3D model and a
 * click-to-cancel handler. SelectActor and CancelSelectActor fill or empty one slot and keep the
 * power and blood totals in step through SetPowerOrBlood. SelectIds, canSelectCount and those
 * totals are shared state, which IsFullUI, the go button sprite and OpenLevel read before
 * OpenLevel sends the team id string with the request for the team type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using com.norbelio.common.proto.client;
using Object = UnityEngine.Object;
public class UISelectActor : NViewBase
{
    public NUIWidgetSelectActor widgetActorIcon;    // 选卡widget
    public UIDragScrollView scrollView;             // 拖拽
    public NActorIconSelect[] selectActors;         // 已经选择的卡片
    public UILabel[] ActorsName;                    // 已选卡片的名字
    public UISprite[] selectLocks;                  // 能选的小图标
    public GameObject[] renderLocks;                // 出场位置
    public UILabel AllActorPower;                   // 卡片总战斗力
    public UILabel MaxActorBlood;                   // 卡片总血量
    public GameObject[] render3DPoint;              // 3D卡片出场位置
    public UIButton gotoBtn;                        // 选卡完成按钮
    public UILabel  gotoBtnLabel;                   // 选卡完成按钮地Label
    public UITexture actorRender;                   // 卡片展示模型
    public Camera renderCamera;                     // 渲染模型摄像机
    public NEventHeroPlay[] m_heroPlay;             // 本界面站位地卡会随按下屏幕震动
    public GameObject tipObj;                       // 战斗力提示Obj
    public GameObject bloodObj;                     // 血条Obj
    public NSliderTrack sliderTrack;                // 血量区域
    public NNumberAnimation bloodProgress;          // 血条显示
    public UIButton gotoFirstChargeBtn;             // 去首冲限时礼包
    [HideInInspector]
    public UIPanel actorInfoPanel;                  // 卡片个人信息panel
    [HideInInspector]
    public NPlayerInfoGroup heroInfo;               // 卡片个人信息界面
    public UIPanel freezePanel;                     // 封灵剩余panel
    public UILabel freezeLabel;                     // 封灵剩余文本
    public UIButton freezeReset;                    // 封灵刷新按钮
    public GameObject pvpChangeStance;///切换阵型
    public NUILevelLimitPopup levelLimitPopup;

    /// <summary>
    /// Holds one entry per slot, added as null the first time InitData runs. A null entry means the
    /// slot shows no model, and ClosePanel skips it.
    /// </summary>
    private List<GameObject> renderModel = new List<GameObject>();  // 每个展示位的卡片模型
    private PlayerTeamResponse team_response;                       // 队伍构成
    /// <summary>
    /// DirtyData overwrites this for each listed team type, and every path that raises it caps it
    /// at 4. A value of 0 means IsFullUI and IsFull never report full, and DirtyData locks every
    /// slot.
    /// </summary>
    private int canSelectCount = 4;                                 // 能够选择卡地总数量
    /// <summary>
    /// Zero marks an empty slot. The index is the slot index shared by selectActors, ActorsName,
    /// renderModel, render3DPoint and m_heroPlay.
    /// </summary>
    private int[] m_selectIds;                                      // 选中地卡地所有者身id
    /// <summary>
    /// SetPowerOrBlood adds to these totals on select and subtracts from them on cancel.
    /// PowerAndBloodInit sets them back to zero each time the panel opens.
    /// </summary>
    private int _allPower;                                          // 所有卡片总战斗力
    private int _maxBlood;                                          // 所有卡片总血量
    private float _leftBlood;                                       // 所有卡片剩余血量
    [HideInInspector]
    public PlayerTeamIndex playerteam;                              // 请求的队伍类型
    private bool isroomer = false;                                  // 是否是房主
    /// <summary>
    /// For Cloister with this flag set, IsFullUI and the start coroutine measure readiness by
    /// _allPower reaching sdTeamPower rather than by filled slots.
    /// </summary>
    private bool canSD = false;                                     // 是否能主动助战
    private int sdTeamPower = 0;                                    // 给出的爬塔战力
    [HideInInspector]
    public bool isneedBloodSlider = false;                          // 是否需要显示黑血量条
    [HideInInspector]
    public bool isMercenary = false;                                // 是否是雇佣界面
    [HideInInspector]
    public MercenaryInfo nowmercenaryInfo = null;
    [HideInInspector]
    public List<MercenaryInfo> mercenaryList = null;
    
    // 获得/设置卡地Ids
    public int[] SelectIds 
    {
        get { return m_selectIds; }
        set { m_selectIds = value; }
    }
    // 封灵驯服居然增加了一个卡！没办法，只能这么做了
    public void AddSelectCount(int add = 1)
    {
        canSelectCount += add;
        canSelectCount = Math.Min(4, canSelectCount);
    }
    // 当发消息给后端后进入server的时候，防止报错
    private NIntent sIntent = new NIntent();

    /// <summary>
    /// The order of steps matters. playerteam must be read before CheckMercenary and CheckFreeze
    /// use it. team_response must be final before SetSelectIds splits its id string. The card
    /// widget must be initialised before DirtyData counts owned cards and matches SelectIds against
    /// its data.
    /// </summary>
    public override void OpenPanel(NIntent panelData)
    {
        base.OpenPanel(panelData);
        // Hidden on every open. DirtyData decides whether to show it again while it walks the lock
        // icons.
        gotoFirstChargeBtn.gameObject.SetActive(false);
        sIntent = panelData;
        // 获取信息
        playerteam = panelData.Value<PlayerTeamIndex>("SelectTeamIndex");
        // 检查是否需要显示血量条
        if (playerteam == PlayerTeamIndex.PTIndex_GodRoad || playerteam == PlayerTeamIndex.PTIndex_PVE_DEMONTOWER)
        {
            isneedBloodSlider = true;
        }
        else
        {
            isneedBloodSlider = false;
        }
        // 兼容爬塔和神之试炼的雇佣队伍
        CheckMercenary();
        widgetActorIcon.tableMercenaryObj.SetActive(isMercenary);
        isroomer = panelData.Value<bool>("SelectRoomer");
        // 封灵驯服剩余次数倒计时
        CheckFreeze();
        
        team_response = panelData.Value<PlayerTeamResponse>("SelectData");
        // Both optional keys fall back to no assisted sweep and a power target of 0 when the
        // intent lacks them.
        if (panelData.HaveKey("SelectSD"))
        {
            canSD = panelData.Value<bool>("SelectSD");
        }
        else
        {
            canSD = false;
        }
        if (panelData.HaveKey("SelectTeamPower"))
        {
            sdTeamPower = panelData.Value<int>("SelectTeamPower");
        }
        else
        {
            sdTeamPower = 0;
        }
        // When no team arrives but assisted sweep is allowed, an empty team is built so that later
        // code can read PlayerCardIds and TeamId. For Cloister and GuildPve the received card list
        // is cleared but the team id is kept, so those panels open with every slot empty.
        if (team_response == null && canSD)//特殊兼容爬塔助战
        {
            PlayerTeamResponse.Builder td = PlayerTeamResponse.CreateBuilder();
            td.PlayerCardIds = string.Empty;
            team_response = td.Build();
        }
        else if(playerteam == PlayerTeamIndex.PTIndex_Cloister || playerteam == PlayerTeamIndex.PTIndex_GuildPve)
        {
            PlayerTeamResponse.Builder td = team_response.ToBuilder();
            td.PlayerCardIds = string.Empty;
            team_response = td.Build();
        }
        // SetSelectIds fills the slot ids and SetSelect3DActor hides every slot. InitData resets
        // the totals and labels, and DirtyData then shows only the slots whose cards are still
        // owned.
        SetSelectIds();
        SetSelect3DActor();
        InitData();
        widgetActorIcon.InitItem();
        widgetActorIcon.ChangTab(0);
        DirtyData();
    }
    public override void ClosePanel()
    {
        // Hands every model that is shown back to the lobby container and clears the hero-play
        // bindings, so the next open starts with no models in the slots.
        for (int i = 0; i < renderModel.Count; i++)
        {
            if (renderModel[i] != null)
            {
                Delete3DActor(i);
            }
        }
    }

    // 是否需要显示驯服封灵剩余次数
    public void CheckFreeze()
    {
        // The panel appears only for Cloister. The remaining count is the configured maximum minus
        // the value from GetActorResetTime. For example, a maximum of 5 with 5 used gives 0 and
        // shows the refresh button; 7 used gives -2 and also shows it.
        freezePanel.gameObject.SetActive(playerteam == PlayerTeamIndex.PTIndex_Cloister);
        if (playerteam == PlayerTeamIndex.PTIndex_Cloister)
        {
            int actorMaxCount = NGlobal.SysConfig.GetIntConfigValue("cloisterActorMaxCount");
            int leftInt = actorMaxCount - NGlobal.MGame.CloisterPackage.GetActorResetTime();
            // 剩余次数
            freezeLabel.text = NManagerLanguage.TextByKeyAndValue("cloister_havecall_count", leftInt, actorMaxCount);
            // 刷新按钮 在 剩余次数为 0 的时候显示
            // 否则隐藏
            freezeReset.gameObject.SetActive(leftInt <= 0);
        }
    }
    // 兼容爬塔和神之试炼的雇佣队伍
    private void CheckMercenary()
    {
        // All three fields are reset first, so every type other than tower and GodRoad ends with
        // no mercenary state.
        isMercenary = false;
        nowmercenaryInfo = null;
        mercenaryList = null;
        if (!playerteam.Equals(PlayerTeamIndex.PTIndex_GodRoad) && !playerteam.Equals(PlayerTeamIndex.PTIndex_PVE_DEMONTOWER))
        {
            return;
        }
        if (playerteam == PlayerTeamIndex.PTIndex_PVE_DEMONTOWER)
        {
            mercenaryList = NGlobal.MGame.demonTowerMercenaryInfo;
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_GodRoad)
        {
            mercenaryList = NGlobal.MGame.godRoadMercenaryInfos;
        }
        // 神之试炼或者爬塔队员数量只有1个且是雇佣
        if (mercenaryList.Count == 1 && mercenaryList[0].IsMercenary)
        {
            nowmercenaryInfo = mercenaryList[0];
            isMercenary = true;
        }
        else if (NGlobal.MGame.playerInfo.HasGuildId && NGlobal.MGame.playerInfo.GuildId != 0)
        {
            // 有公会才能雇佣
            isMercenary = true;
        }
    }
    // 根据传过来的数据将已经选择了的卡片填写进ids
    private void SetSelectIds()
    {
        // The array is created once, sized to the slot count, and reused on later opens, so it is
        // zeroed before it is filled.
        if (SelectIds == null)
        {
            SelectIds = new int[selectActors.Length];
        }
        for (int i = 0; i < SelectIds.Length; i++)
        {
            SelectIds[i] = 0;
        }
        // Only the first four tokens are read. A token that fails to parse or parses to 0 leaves
        // its slot empty, so the slot index follows the token position. For example, "12;;34;"
        // gives slots 12, 0, 34, 0, and an empty string yields one empty token and leaves all
        // slots at 0.
        string[] arr_ids = team_response.PlayerCardIds.Split(';');
        for (int i = 0, max = arr_ids.Length <= 4 ? arr_ids.Length : 4; i < max; i++)
        {
            int tempInt = 0;
            int.TryParse(arr_ids[i], out tempInt);
            if (tempInt != 0)
            {
                // Skips tokens beyond the end of a slot array shorter than four.
                if (i < SelectIds.Length)
                {
                    SelectIds[i] = tempInt;
                }
            }
        }
    }
    // 设置站台位已经选择的卡地遍历
    private void SetSelect3DActor()
    {
        // Hides every slot icon along with its power slider, its ok marker and its name. DirtyData
        // later shows these again for slots holding a valid card.
        for (int i = 0; i < selectActors.Length; i++)
        {
            selectActors[i].gameObject.SetActive(false);
            selectActors[i].powerSlider.gameObject.SetActive(false);
            selectActors[i].powerOk.SetActive(false);
            ActorsName[i].gameObject.SetActive(false);
        }
    }
    // 初始化数据信息
    private void InitData()
    {
        // Puts the render camera back in its fixed pose on every open and shows the camera's
        // render texture in the panel texture.
        renderCamera.transform.localPosition = new Vector3(0f, 95.7f, -520.6f);
        renderCamera.transform.localRotation = Quaternion.AngleAxis(10, new Vector3(1.0f, 0, 0));

        actorRender.mainTexture = renderCamera.targetTexture;
        // 初始化卡片无论什么界面都有的战斗力和血量区域
        PowerAndBloodInit();
        // 将所有出现的卡片初始化
        if (renderModel.Count == 0)
        {
            for (int i = 0; i < selectActors.Length; i++)
            {
                selectActors[i].m_selectActor = this;
                renderModel.Add(null);
            }
        }
        // Stance switching stays hidden except for the two PVP types, which also share one button
        // label.
        pvpChangeStance.SetActive(false);
        // 根据界面类型设置按钮文字
        if (playerteam.Equals(PlayerTeamIndex.PTIndex_PVP_DEFENCE))
        {
            gotoBtnLabel.text = NManagerLanguage.TextByKeyAndValue(232);//布阵
            pvpChangeStance.SetActive(true);
        }
        else if (playerteam.Equals(PlayerTeamIndex.PTIndex_PVP_ATTACK))
        {
            gotoBtnLabel.text = NManagerLanguage.TextByKeyAndValue(232);//布阵
            pvpChangeStance.SetActive(true);
        }
        else if (playerteam.Equals(PlayerTeamIndex.PTIndex_ONLINE_TEAM))
        {
            // The online team label depends on whether this player is the room host.
            if (isroomer)
                gotoBtnLabel.text = NManagerLanguage.TextByKeyAndValue("online_cr" ); // 创建
            else
                gotoBtnLabel.text = NManagerLanguage.TextByKeyAndValue("online_er" ); // 加入
        }
        else if (playerteam.Equals(PlayerTeamIndex.PTIndex_Cloister))
        {
            // For Cloister the label differs between assisted sweep and a normal start.
            if (canSD)
            {
                gotoBtnLabel.text = NManagerLanguage.TextByKeyAndValue(6);//出发
            }
            else
            {
                gotoBtnLabel.text = NManagerLanguage.TextByKeyAndValue(27);
            }
            
        }
        else
        {
            gotoBtnLabel.text = NManagerLanguage.TextByKeyAndValue(27);
        }
    }
    // 根据进入的界面刷新数据等
    public void DirtyData()
    {
        // Each listed team type sets how many slots may be filled, using the owned-card count
        // under the matching filter capped at 4 or a fixed 2 for online teams. It also places the
        // power tip. Only tower and GodRoad show the blood area. A type not listed keeps the
        // previous slot count and tip placement.
        switch (playerteam)
        {
            case PlayerTeamIndex.PTIndex_Level:
            case PlayerTeamIndex.PTIndex_PVP_ATTACK:
            case PlayerTeamIndex.PTIndex_PVP_DEFENCE:
            case PlayerTeamIndex.PTIndex_PracticeSkill:
            case PlayerTeamIndex.PTIndex_PracticeEquipment:
            case PlayerTeamIndex.PTIndex_PracticeStar:
            case PlayerTeamIndex.PTIndex_PracticeAgate:
            case PlayerTeamIndex.PTIndex_PracticeQuality:
            case PlayerTeamIndex.PTIndex_ChangeFive:
                canSelectCount = Math.Min(4, widgetActorIcon.GetOwnedCardCount(OwnedCardType.OCT_DEFAULT));
                tipObj.transform.localPosition = new Vector3(-8f, -8f, 0);
                tipObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                bloodObj.SetActive(false);
                break;
            case PlayerTeamIndex.PTIndex_Cloister:
                canSelectCount = Math.Min(4, widgetActorIcon.GetOwnedCardCount(OwnedCardType.OCT_NOFREEZE));
                tipObj.transform.localPosition = new Vector3(-8f, -8f, 0);
                tipObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                bloodObj.SetActive(false);
                break;
            case PlayerTeamIndex.PTIndex_ONLINE_TEAM:
                canSelectCount = 2;
                tipObj.transform.localPosition = new Vector3(-8f, -8f, 0);
                tipObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                bloodObj.SetActive(false);
                break;
            case PlayerTeamIndex.PTIndex_PVE_DEMONTOWER:
            case PlayerTeamIndex.PTIndex_GodRoad:
                canSelectCount = Math.Min(4, widgetActorIcon.GetOwnedCardCount(OwnedCardType.OCT_NODEAD));
                tipObj.transform.localPosition = new Vector3(-56f, 7f, 0);
                tipObj.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
                bloodObj.SetActive(true);
                break;
            case PlayerTeamIndex.PTIndex_GuildPve:
                canSelectCount = Math.Min(4, widgetActorIcon.GetOwnedCardCount(OwnedCardType.OCT_CANJOIN));
                tipObj.transform.localPosition = new Vector3(-8f, -8f, 0);
                tipObj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                bloodObj.SetActive(false);
                break;
        }
        // The career-limit popup shows only for types that IsLevelTypeLimit accepts, and only when
        // the selected map has such a limit.
        NMapInfo mapinfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
        levelLimitPopup.SetVisible(false);
        if (mapinfo != null && IsLevelTypeLimit(playerteam) && mapinfo.HaveCareerLimit())
        {
            levelLimitPopup.SetInfo(mapinfo);
            levelLimitPopup.SetVisible(true);
        }
        // Mercenary and Cloister panels show no lock icons at all. Elsewhere slot i is locked when
        // i is at or beyond canSelectCount, and every slot is locked when the count is 0. For
        // example, a count of 3 leaves slots 0 to 2 open and locks slot 3.
        if (isMercenary || playerteam == PlayerTeamIndex.PTIndex_Cloister)
        {
            for (int i = 0; i < selectLocks.Length; i++)
            {
                selectLocks[i].enabled = false;
                renderLocks[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < selectLocks.Length; i++)
            {
                bool enabled = true;
                if (canSelectCount != 0)
                {
                    enabled = i >= canSelectCount;
                }
                // Most passes of this loop set the first-purchase button, so a later pass
                // overrides an earlier one. Only the pass for slot 3 can show it. That needs the
                // offer to be active and exactly 3 slots open, and then it shows for the PVP types
                // and, for Level, depending on the map.
                if (i == 3 && NGlobal.MGame.ActivityPackage.IsFirstPurchaseIsShow)
                {
                    
                    NDebug.Log("canSelectCount == {0}",canSelectCount);
                    if (canSelectCount == 3)
                    {
                        NDebug.Log("playerteam == {0}",playerteam);
                        if (playerteam.Equals(PlayerTeamIndex.PTIndex_PVP_ATTACK) || playerteam.Equals(PlayerTeamIndex.PTIndex_PVP_DEFENCE))
                        {

                            gotoFirstChargeBtn.gameObject.SetActive(true);
                           
                        }else if (playerteam.Equals(PlayerTeamIndex.PTIndex_Level))
                        {
                            NDebug.Log("mapinfo.chapter == {0},,mapinfo.level = {1}", mapinfo.chapter, mapinfo.level);
                            int countChapter = NGlobal.SysConfig.GetIntConfigValue("finishChapter");
                            int countLevel = NGlobal.SysConfig.GetIntConfigValue("finishLevel");
                            
                            // The button stays hidden only for maps in the configured chapter at
                            // or below the configured level. For example, with chapter 1 and level
                            // 5 configured, chapter 1 level 3 hides it, while chapter 1 level 6 or
                            // chapter 2 shows it.
                            if (mapinfo.chapter == countChapter && mapinfo.level <= countLevel)
                            {
                                gotoFirstChargeBtn.gameObject.SetActive(false);

                            }
                            else
                            {
                                gotoFirstChargeBtn.gameObject.SetActive(true);
                            }
                        }
                        
                    }
                    else
                    {
                        gotoFirstChargeBtn.gameObject.SetActive(false);
                        
                    }   
                }
                else
                {
                    gotoFirstChargeBtn.gameObject.SetActive(false);
                }
             
                    
                
                selectLocks[i].enabled = enabled;
                renderLocks[i].SetActive(enabled);
            }
         
        }
        

        // 排除掉已经过期的卡
        for (int i = 0; i < SelectIds.Length; i++)
        {
            if (SelectIds[i] != 0)
            {
                bool hasSelect = true;
                for (int j = 0; j < widgetActorIcon.m_pOwnedData.Count; j++)
                {
                    OwnedCardInfo ownedInfo = widgetActorIcon.m_pOwnedData[j];
                    if (SelectIds[i] == ownedInfo.Id)
                    {
                        if (ownedInfo.IsMercenary && !ownedInfo.HaveMercenary)
                        {
                            continue;
                        }
                        NHeroInfo heroinfo = NGlobal.HeroInfoList[ownedInfo.ActorId];
                        selectActors[i].gameObject.SetActive(true);
                        selectActors[i].SetActorInfo(heroinfo.UIIcon, ownedInfo.Quality, ownedInfo.Star, ownedInfo.Level);
                        if (isneedBloodSlider)
                        {
                            // When the blood slider is in use, the first out parameter, which
                            // SetPowerAndBlood fills with the team entry's Mp, is what the slot
                            // bar receives.
                            float mp_num = 0f;
                            float hp_num = 0f;
                            SetPowerAndBlood(ownedInfo, out hp_num, out mp_num);
                            selectActors[i].powerSlider.gameObject.SetActive(true);
                            selectActors[i].SetPower(hp_num);
                        }
                        selectActors[i].ResetState();
                        ActorsName[i].gameObject.SetActive(true);
                        ActorsName[i].text = heroinfo.Name;
                        selectActors[i].SetForbiddenState(false);
                        // Marks the slot forbidden again when the selected map's career limit
                        // excludes this hero.
                        if (mapinfo != null && IsLevelTypeLimit(playerteam))
                        {
                            if (mapinfo.IsCareerLimit(heroinfo))
                            {
                                selectActors[i].SetForbiddenState(true);
                            }
                        }
                        // The model is built in a coroutine, so it appears after the waits in
                        // Create3DActor, while the totals are updated at once.
                        StartCoroutine(Create3DActor(i, ownedInfo.ActorId));
                        SetPowerOrBlood(ownedInfo, true);
                        // 添加点击事件
                        selectActors[i].collider.enabled = true;
                        // Copies the loop index so that the delegate keeps this slot's index
                        // instead of the shared loop variable.
                        int selectindex = i;
                        // Clicking a filled slot sends its icon back to the matching cell in the
                        // visible card list, or to the go button when no cell for that card is in
                        // view. It then empties the slot, removes the card's totals and model, and
                        // refreshes the button sprite and the slider.
                        selectActors[selectindex].SetClickDelegate(() =>
                        {
                            // 根据data数据设置默认位置
                            Dictionary<int, NTableCell> mAllCell = widgetActorIcon.tableData.m_tableView.GetAllUseCell();
                            Transform canceltran = gotoBtn.transform;
                            foreach (KeyValuePair<int, NTableCell> item in mAllCell)
                            {
                                NSelectActorTableCell ctableCell = item.Value as NSelectActorTableCell;
                                Transform foundtran = ctableCell.CheckCancelSelect(ownedInfo.Id);
                                if (foundtran != null)
                                {
                                    canceltran = foundtran;
                                    break;
                                }
                            }
                            selectActors[selectindex].StartMove(1, canceltran);
                            SelectIds[selectindex] = 0;
                            ActorsName[selectindex].gameObject.SetActive(false);
                            ActorsName[selectindex].text = string.Empty;
                            SetPowerOrBlood(ownedInfo, false);
                            CheckGotoBtn();
                            Delete3DActor(selectindex);
                            SetSlider();
                        }
                        );
                        hasSelect = false;
                        break;
                    }
                }
                if (hasSelect)
                {
                    SelectIds[i] = 0;
                }
            }
        }
        // Passing true sets the slider to its value at once instead of animating toward it.
        SetSlider(true);
        CheckGotoBtn();
    }
    // 根据是否选满设置按钮图片
    public void CheckGotoBtn()
    {
        // The sprite follows IsFullUI, so for assisted Cloister the choice depends on the power
        // target rather than on the slot count.
        if (IsFullUI())
        {
            gotoBtn.normalSprite = "c1bt08";
        }
        else
        {
            gotoBtn.normalSprite = "c1bt18";
        }
    }
    // 3D卡片展示地创建
    public IEnumerator Create3DActor(int point, int actorId)
    {
        // Keeps the lobby wait state on while the model loads, creating the model first if the
        // container has none for this actor. The instance is parked far above its slot point while
        // the spawn animation starts. After 0.2 seconds it moves to the slot and turns 180 degrees
        // around Y, and only then is it recorded and bound to the slot's hero play.
        NContainerLobby.Instance.RunWait();
        if (!NContainerLobby.Instance.Have3DActor(actorId))
        {
            yield return StartCoroutine(NContainerLobby.Instance.Create3DActor(actorId));
        }
        GameObject pInstance = NContainerLobby.Instance.Get3DActor(actorId);
        pInstance.transform.parent = render3DPoint[point].transform;
        pInstance.transform.localPosition = new Vector3(0f, 10000f, 0f);
        pInstance.SetActive(true);
        // Waits one frame after activation before reading the animation controller and setting its
        // states.
        yield return null;
        NAnimationController pAnimController = pInstance.GetComponent<NAnimationController>();
        pAnimController.SetState(EAnimState.EAS_Idle);
        pAnimController.SetState(EAnimState.EAS_Spawn);
        yield return new WaitForSeconds(0.2f);
        pInstance.transform.localPosition = Vector3.zero;
        pInstance.transform.localRotation = Quaternion.AngleAxis(180f, new Vector3(0f, 1f, 0f));
        m_heroPlay[point].AnimationController = pAnimController;
        m_heroPlay[point].actorid = actorId;
        renderModel[point] = pInstance;
        NContainerLobby.Instance.CloseWait();
    }
    // 3D卡片展示地删除
    private void Delete3DActor(int delPoint)
    {
        // Expects the slot to hold a model, and ClosePanel checks for null before calling. The
        // slot's model, hero-play controller and actor id are all cleared so that touches no
        // longer act on it.
        NContainerLobby.Instance.Delete3DActor(renderModel[delPoint].gameObject);
        renderModel[delPoint] = null;
        m_heroPlay[delPoint].AnimationController = null;
        m_heroPlay[delPoint].actorid = 0;
    }
    // 检查选择地卡
    public void CheckSelectActor(OwnedCardInfo ownedInfo, NActorIconSelect actorIcon)
    {
        // An icon counts as selected when its card id is in any slot. An unhired mercenary entry
        // with that id does not count.
        bool alreadySelect = false;
        for (int i = 0; i < SelectIds.Length; i++)
        {
            if (SelectIds[i] == 0)
            {
                continue;
            }
            if (SelectIds[i] == ownedInfo.Id)
            {
                if (ownedInfo.IsMercenary && !ownedInfo.HaveMercenary)
                {
                    continue;
                }
                alreadySelect = true;
                break;
            }
        }
        actorIcon.SetSelect(alreadySelect);
    }
    // 检查选择地卡是否是已经被选择地
    public bool CheckActorIsSelect(OwnedCardInfo ownedInfo)
    {
        // Applies the same test as CheckSelectActor but returns the answer instead of applying it
        // to an icon.
        bool alreadySelect = false;
        for (int i = 0; i < SelectIds.Length; i++)
        {
            if (SelectIds[i] == ownedInfo.Id)
            {
                if (ownedInfo.IsMercenary && !ownedInfo.HaveMercenary)
                {
                    continue;
                }
                alreadySelect = true;
                break;
            }
        }
        return alreadySelect;
    }
    // 选择卡地具体实现本身
    public void SelectActor(NActorIconSelect actorIcon, NHeroInfo heroInfo, OwnedCardInfo ownedinfo, Transform tran)
    {
        // Fills the first empty slot only. When no slot is empty, nothing changes, including the
        // list icon.
        for (int i = 0; i < selectActors.Length; i++)
        {
            int selectindex = i;
            if (SelectIds[i] == 0)
            {
                actorIcon.SetSelect(true);
                actorIcon.SelectAnimation();
                SelectIds[selectindex] = ownedinfo.Id;
                selectActors[selectindex].SetActorInfo(heroInfo.UIIcon, ownedinfo.Quality, ownedinfo.Star, ownedinfo.Level);
                if (isneedBloodSlider)
                {
                    float mp_num = 0f;
                    float hp_num = 0f;
                    SetPowerAndBlood(ownedinfo, out hp_num, out mp_num);
                    selectActors[selectindex].powerSlider.gameObject.SetActive(true);
                    selectActors[selectindex].SetPower(hp_num);
                }
                ActorsName[selectindex].gameObject.SetActive(true);
                ActorsName[selectindex].text = heroInfo.Name;
                // 拜祖播放语音
                int temppint = UnityEngine.Random.Range(0, 2);
                string tempint = string.Empty;
                if (temppint == 0)
                {
                    tempint = string.Format("{0}b", ownedinfo.ActorId);
                }
                else
                {
                    tempint = string.Format("{0}c", ownedinfo.ActorId);
                }
                NManagerSoundEffect.Instance.PlayerHeroSound(tempint);
                
                // StartMove receives 0 and the tapped cell's transform here, and 1 on every cancel
                // path.
                selectActors[selectindex].StartMove(0, tran);
                StartCoroutine(Create3DActor(selectindex, ownedinfo.ActorId));
                SetPowerOrBlood(ownedinfo, true);
                CheckGotoBtn();
                SetSlider();
                NHeroInfo tempHeroInfo = NGlobal.HeroInfoList[ownedinfo.ActorId];
                // Clears any forbidden mark left by a previous card before checking this hero
                // against the selected map's career limit. Unlike DirtyData, this check does not
                // go through IsLevelTypeLimit.
                selectActors[selectindex].SetForbiddenState(false);
                CheckForbiddenCareer(selectActors[selectindex], tempHeroInfo, NGlobal.MGame.SelectLevelID);
                // This cancel handler is the same as the one DirtyData attaches to restored slots.
                selectActors[selectindex].SetClickDelegate(() =>
                {
                    // 根据data数据设置默认位置
                    Dictionary<int, NTableCell> mAllCell = widgetActorIcon.tableData.m_tableView.GetAllUseCell();
                    Transform canceltran = gotoBtn.transform;
                    foreach (KeyValuePair<int, NTableCell> item in mAllCell)
                    {
                        NSelectActorTableCell ctableCell = item.Value as NSelectActorTableCell;
                        Transform foundtran = ctableCell.CheckCancelSelect(ownedinfo.Id);
                        if (foundtran != null)
                        {
                            canceltran = foundtran;
                            break;
                        }
                    }
                    selectActors[selectindex].StartMove(1, canceltran);
                    SelectIds[selectindex] = 0;
                    ActorsName[selectindex].gameObject.SetActive(false);
                    ActorsName[selectindex].text = string.Empty;
                    SetPowerOrBlood(ownedinfo, false);
                    CheckGotoBtn();
                    Delete3DActor(selectindex);
                    SetSlider();
                }
               );
                break;
            }
        }

    }
    // 取消选择卡地具体实现本身
    public void CancelSelectActor(NActorIconSelect actorIcon, OwnedCardInfo ownedinfo, Transform tran)
    {
        // Empties the first slot holding this card id and sends its icon back to the given
        // transform. If no slot holds the id, nothing happens. Unlike the slot click handler, it
        // does not search the visible list for a return point.
        for (int i = 0; i < selectActors.Length; i++)
        {
            if (SelectIds[i] == ownedinfo.Id)
            {
                actorIcon.SetSelect(false);
                // 根据data数据设置默认位置
                selectActors[i].StartMove(1, tran);
                SelectIds[i] = 0;
                SetPowerOrBlood(ownedinfo, false);
                CheckGotoBtn();
                Delete3DActor(i);
                ActorsName[i].gameObject.SetActive(false);
                ActorsName[i].text = string.Empty;
                SetSlider();
                break;
            }
        }
    }
    // 得到战斗力和血量
    public void SetPowerAndBlood(OwnedCardInfo info, out float power, out float blood)
    {
        // Index 0 of the card's hp/mp list serves the tower and every other type, and index 1
        // serves GodRoad, so the list needs enough entries for the index used. power receives Mp
        // and blood receives Hp.
        power = 0f;
        blood = 0f;
        int powerType = 0;
        if (playerteam == PlayerTeamIndex.PTIndex_PVE_DEMONTOWER)
        {
            powerType = 0;
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_GodRoad)
        {
            powerType = 1;
        }
        blood = info.OwnedCardInfoHpMpList[powerType].Hp;
        power = info.OwnedCardInfoHpMpList[powerType].Mp;
    }
    // 是否是满
    public bool IsFullUI()
    {
        // A slot count of 0 is never full. For Practice types one chosen card is enough. For
        // assisted Cloister readiness is _allPower reaching sdTeamPower, so a power of 1200
        // against a target of 1000 is full with one card. Every other case needs the filled count
        // to equal canSelectCount exactly, so 3 filled with 4 allowed is not full.
        if (canSelectCount == 0)
        {
            return false;
        }
        int heroCount = 0;
        for (int i = 0; i < SelectIds.Length; i++)
        {
            if (SelectIds[i] != 0)
            {
                heroCount++;
            }
        }
        // 特殊的界面判断
        if (heroCount > 0)
        {
            if (playerteam == PlayerTeamIndex.PTIndex_PracticeEquipment ||
                playerteam == PlayerTeamIndex.PTIndex_PracticeSkill ||
                playerteam == PlayerTeamIndex.PTIndex_PracticeStar ||
                playerteam == PlayerTeamIndex.PTIndex_PracticeQuality ||
                playerteam == PlayerTeamIndex.PTIndex_PracticeAgate)
            {
                return true;
            }
        }
            // 神之试炼可能是神助战判断满的数量不同
        if (playerteam == PlayerTeamIndex.PTIndex_Cloister)
        {
            if (canSD)
            {
                return _allPower >= sdTeamPower;
            }
            return heroCount == canSelectCount;
        }
        return heroCount == canSelectCount;
    }

    /// <summary>
    /// A plain slot-count test without the Practice and Cloister exceptions that IsFullUI applies.
    /// </summary>
    public bool IsFull()
    {
        if (canSelectCount == 0)
        {
            return false;
        }
        int heroCount = 0;
        for (int i = 0; i < SelectIds.Length; i++)
        {
            if (SelectIds[i] != 0)
            {
                heroCount++;
            }
        }
        return heroCount == canSelectCount;
    }
    // 获得选择卡地Ids
    public string GetPlayerIds()
    {
        // Joins the ids that are not zero in slot order, each followed by a semicolon. Slots 12,
        // 0, 34, 0 give "12;34;", and an empty team gives an empty string, so slot positions are
        // not kept.
        string playerIds = string.Empty;
        for (int i = 0; i < SelectIds.Length; i++)
        {
            if (SelectIds[i] != 0)
                playerIds += string.Format("{0};", SelectIds[i]);
        }
        return playerIds;
    }
    // 点击选卡完成event
    public void OpenLevel()
    {
        // The checks run in order, and the first failure shows a tip and stops. They are: a chosen
        // hero excluded by the map's career limit, the daily limit for map type 17 on Level teams,
        // and then fullness as judged by IsFullUI.
        NMapInfo map = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
        if (map != null && IsLevelTypeLimit(playerteam))
        {
            for (int i = 0; i < SelectIds.Length; i++)
            {
                if (SelectIds[i] == 0)
                {
                    continue;
                }
                for (int j = 0; j < widgetActorIcon.m_pOwnedData.Count; j++)
                {
                    OwnedCardInfo ownedInfo = widgetActorIcon.m_pOwnedData[j];
                    if (SelectIds[i] == ownedInfo.Id)
                    {
                        NHeroInfo heroinfo = NGlobal.HeroInfoList[ownedInfo.ActorId];
                        if (map.IsCareerLimit(heroinfo))
                        {
                            // 职业限制
                            string text = NManagerLanguage.TextByKeyAndValue("cardtip_tolevel_select_forbidden");
                            NContainerLobby.Instance.OpenTips(text);
                            return;
                        }
                    }
                }
            }
        }

        // 逆境关卡次数限制
        if (playerteam == PlayerTeamIndex.PTIndex_Level)
        {
            if (map != null && map.type == 17)
            {
                int nightmareTimesLimit = NGlobal.SysConfig.GetIntConfigValue("level_limit_times_nightmare");
                if (NGlobal.MGame.LevelNightmarePackage.NightmareDailyCount >= nightmareTimesLimit)
                {
                    string text = NManagerLanguage.TextByKeyAndValue("level_limit_times_nightmare_tip",nightmareTimesLimit);
                    NContainerLobby.Instance.OpenTips(text);
                    return;
                }
            }
        }
        
        // When the team is not full, Cloister gets either the slot-count tip, with 0 shown as 1,
        // or the power-target tip. Tower and GodRoad get their own tip, and other types get the
        // slot-count tip. Every one of these paths returns.
        if (!IsFullUI())
        {
            if (playerteam == PlayerTeamIndex.PTIndex_Cloister)
            {
                if (!canSD)
                {
                    string text = string.Empty;
                    if (canSelectCount == 0)
                    {
                        text = NManagerLanguage.TextByKeyAndValue(363, 1);
                    }
                    else
                    {
                        text = NManagerLanguage.TextByKeyAndValue(363, canSelectCount);
                    }
                    NContainerLobby.Instance.OpenTips(text);
                    return;
                }
                else
                {
                    string text = NManagerLanguage.TextByKeyAndValue(374);
                    NContainerLobby.Instance.OpenTips(text);
                    return;
                }
            }
            else if (playerteam == PlayerTeamIndex.PTIndex_GodRoad || playerteam == PlayerTeamIndex.PTIndex_PVE_DEMONTOWER)
            {
                // 进入神之试炼 和爬塔的时候
                NContainerLobby.Instance.OpenTips(367);
            }
            else
            {
                // 没有选择上是不能开打的
                string text = NManagerLanguage.TextByKeyAndValue(363, canSelectCount);
                NContainerLobby.Instance.OpenTips(text);
            }
            return;
        }
        // 在线轮流队伍互动请求处理
        string playerIds = GetPlayerIds();
        // 判断是否是在线和PVP系统界面
        if (NGlobal.MGame.IsOnline)
        {
            NManagerSoundEffect.Instance.PlaySound("clickbutton");
            if (isroomer)
            {
                NRequest.CreateRoom(playerIds, team_response.TeamId);
            }
            else
            {
                NRequest.EnterRoom(NGlobal.MGame.RoomID, playerIds, team_response.TeamId);
            }
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_PVP_DEFENCE || playerteam == PlayerTeamIndex.PTIndex_PVP_ATTACK)
        {
            // 播放一个音乐 
            NManagerSoundEffect.Instance.PlaySound("clickbutton");
            // 发送不同的选择请求
            if (playerteam == PlayerTeamIndex.PTIndex_PVP_DEFENCE)
            {
                NRequest.PVPUpdateDefendTeam(playerIds, team_response.TeamId);
            }
            else if (playerteam == PlayerTeamIndex.PTIndex_PVP_ATTACK)
            {
                NRequest.PVPUpdateAttackTeam(playerIds, team_response.TeamId);
            }
        }
        // 爬塔请求和正常的请求分割
        else if (playerteam == PlayerTeamIndex.PTIndex_PVE_DEMONTOWER)
        {
            // 为爬塔的队伍
            int layerLevelId = NGlobal.SysDemonTowerList.GetLevelIdByLayer(NGlobal.MGame.PataPackage.curLayer);
            NMapInfo tempmap = NGlobal.MapInfoList.GetMapListByLevelId(layerLevelId);
            PlayerInfo playerInfo = NGlobal.MGame.playerInfo;
            // The current tower layer's map rank limit is compared with the player level. For
            // example, a limit of 30 with level 30 starts, while level 29 shows the tip carrying
            // the limit.
            if (tempmap.rankLimit <= playerInfo.Level)
            {
                StartCoroutine(StartGameAudioEvent());
            }
            else
            {
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(801, tempmap.rankLimit));
            }
        
        }
        else
        {
            StartCoroutine(StartGameAudioEvent());
        }
    }
    // 开始游戏之前播放游戏音效
    private IEnumerator StartGameAudioEvent()
    {
        // Stops the lobby music. When sound is on, it plays the battle cue while touch is masked
        // for 1.2 seconds. It then sends the start request that matches the team type, and a type
        // without a branch sends nothing.
        NContainerLobby.Instance.musicSource.Stop();
        yield return new WaitForSeconds(0f);
        if (NManagerSoundEffect.Instance.OpenSound)
        {
            NManagerSoundEffect.Instance.PlaySound("gobattle");
            NGlobal.MGame.MaskTouchEvent(false);
            yield return new WaitForSeconds(1.2f);
            NGlobal.MGame.MaskTouchEvent(true);
        }
        NGlobal.MGame.ComposeItemId = 0;
        // Ids are read again at send time rather than taken from OpenLevel.
        string playerIds = GetPlayerIds();
        if (playerteam == PlayerTeamIndex.PTIndex_Level)
        {
            // 为挑战的队伍
            NRequest.LevelStart(playerIds, team_response.TeamId);
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_PVE_DEMONTOWER)
        {
            // 为爬塔的队伍
            NRequest.DemonTowerStart(playerIds, team_response.TeamId);
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_ChangeFive)
        {
            // 为成就的队伍
            NRequest.BecomeStart(playerIds, team_response.TeamId);
        }
        else if (playerteam >= PlayerTeamIndex.PTIndex_PracticeSkill && playerteam <= PlayerTeamIndex.PTIndex_PracticeQuality)
        {
            // 特殊挑战的队伍
            NRequest.PracticeLevelStart(playerIds, team_response.TeamId, playerteam);
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_GodRoad)
        {
            // 神之试炼的战斗队伍
            NRequest.GodRoadStart(playerIds, team_response.TeamId, playerteam);
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_Cloister)
        {
            // 封灵的出战队伍
            if (!canSD)
            {
                NRequest.CloisterStart(playerIds, team_response.TeamId, playerteam);
            } else
            {
                // Checks the power target again for assisted sweep before sending the mop-up
                // request.
                if (_allPower < sdTeamPower)
                {
                    NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("cloister_have_nopower"));
                }
                else
                {
                    NRequest.RequestCloisterMopUp(playerIds, team_response.TeamId);
                }
            }
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_GuildPve)
        {
            // 为公会远征队伍
            NRequest.GuildPveStart(playerIds, team_response.TeamId, playerteam);
        }
    }
    // 设置战斗力和血量
    public void SetPowerOrBlood(OwnedCardInfo cardInfo, bool isAdd)
    {
        // PVP types pass their side to the hero hp helpers, and every other type uses the value
        // for no side.
        EActorSide side = EActorSide.EAS_None;
        switch (playerteam)
        {
            case PlayerTeamIndex.PTIndex_PVP_ATTACK:
                side = EActorSide.EAS_Attack;
                break;
            case PlayerTeamIndex.PTIndex_PVP_DEFENCE:
                side = EActorSide.EAS_Defence;
                break;
        }
        int cardfightnum = cardInfo.FightNum;
        // Full hp comes from FakeHeroOrigHP, and remaining hp comes from FakeHeroHP given the
        // card's stored Hp for the team's entry: 1 for GodRoad, 0 otherwise.
        int cardblood = NActorHero.FakeHeroOrigHP(cardInfo, side);
        int bloodType = 0;
        if (playerteam == PlayerTeamIndex.PTIndex_PVE_DEMONTOWER)
        {
            bloodType = 0;
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_GodRoad)
        {
            bloodType = 1;
        }
        float templeftblood = NActorHero.FakeHeroHP(cardInfo, cardInfo.OwnedCardInfoHpMpList[bloodType].Hp, side);
        // Adding and subtracting use the same amounts for the same card, so the totals stay right
        // only while every subtraction follows an earlier add of that card.
        if (isAdd)
        {
            _allPower += cardfightnum;
            _maxBlood += cardblood;
            _leftBlood += templeftblood;
        }
        else
        {
            _allPower -= cardfightnum;
            _maxBlood -= cardblood;
            _leftBlood -= templeftblood;
        }
        // 封灵 - 神助战的时候且战力不足的时候 要变色
        if (!canSD)
        {
            AllActorPower.text = string.Format("{0}", _allPower);
        }
        else
        {
            if (_allPower >= sdTeamPower)
            {
                AllActorPower.text = string.Format("[87e87f]{0}[-] / {1}", _allPower, sdTeamPower);
            }
            else
            {
                AllActorPower.text = string.Format("[fd3030]{0}[-] / {1}", _allPower, sdTeamPower);
            }
        }

        // Remaining over max shows only while the blood area is active, which DirtyData sets for
        // tower and GodRoad.
        if (bloodObj.activeSelf)
            MaxActorBlood.text = string.Format("{0} / {1}", _leftBlood, _maxBlood);
        else
            MaxActorBlood.text = string.Format("{0}", _maxBlood);
    }
    // 设置血量条
    public void SetSlider(bool isopen = false)
    {
        // 为血量显示条的状态时
        if (!isneedBloodSlider)
        {
            // Only tower and GodRoad panels use the slider.
            return;
        }
        // A max of 0 resets both displays to 0, which also avoids dividing by zero.
        if (_maxBlood == 0)
        {
            bloodProgress.InitNumber = 0;
            sliderTrack.ResetBloodValue = 0f;
        }
        else
        {
            // The ratio is remaining over max. The label gets its percent, truncated and clamped
            // to 0 to 100, while the slider gets the unclamped ratio. For example, 750 left of
            // 1000 gives 0.75 and 75. isopen sets the values at once; otherwise targets are set
            // for animation.
            float tempblook = _leftBlood / _maxBlood;
            int temptext = (int)(tempblook * 100);
            temptext = Math.Min(100, temptext);
            temptext = Math.Max(0, temptext);
            if (isopen)
            {
                bloodProgress.InitNumber = temptext;
                sliderTrack.ResetBloodValue = tempblook;
            }
            else
            {
                bloodProgress.TargetNumber = temptext;
                sliderTrack.CurBloodValue = tempblook;
                sliderTrack.isshow = true;
            }
        }
    }
    // 战斗力和血量初始化
    public void PowerAndBloodInit()
    {
        // In assisted mode the power label starts at zero in the short color against the target.
        _allPower = 0;
        _maxBlood = 0;
        _leftBlood = 0f;
        if (!canSD)
        {
            AllActorPower.text = string.Format("{0}", _allPower);
        }
        else
        {
            AllActorPower.text = string.Format("[fd3030]0[-] / {0}", sdTeamPower);
        }
        MaxActorBlood.text = string.Format("{0}", _maxBlood);
        
    }
    // 雇佣
    public void EmployMercenary(OwnedCardInfo info)
    {
        // The mercenary type follows the team type and defaults to normal. After the player
        // confirms and the hire request succeeds, mercenary state is rebuilt, the widget reloads
        // on tab 4, and one more slot is allowed, capped at 4.
        GuildMercenaryIndex teamid = GuildMercenaryIndex.GMI_TYPE_NORMAL;
        if (playerteam == PlayerTeamIndex.PTIndex_PVE_DEMONTOWER)
        {
            teamid = GuildMercenaryIndex.GMI_TYPE_PVE_DEMONTOWER;
        }
        else if (playerteam == PlayerTeamIndex.PTIndex_GodRoad)
        {
            teamid = GuildMercenaryIndex.GMI_TYPE_GODROAD;
        }
        string moneystr = NManagerLanguage.TextByKeyAndValue(2166, info.PayGold);
        string playerstr = NManagerLanguage.TextByKeyAndValue(2165);
        string willstr = NManagerLanguage.TextByKeyAndValue(4);
        NContainerLobby.Instance.CreateCustomInfo(moneystr, playerstr, willstr, EMessageType.EMT_TWOBTN, () =>
        {
            
            NRequest.RequestEmployMercenary(info.Id, (int)info.UserId, teamid, () =>
            {
                CheckMercenary();
                widgetActorIcon.InitItem();
                widgetActorIcon.ChangTab(4);
                canSelectCount++;
                canSelectCount = Math.Min(4, canSelectCount);
                CheckGotoBtn();
            });
        },
            null);
    }
    // 封灵剩余次数界面点击刷新封灵信息
    public void BuyResetFreezeCount()
    {
        // counttime first holds the purchases already made, which price the next one. It then
        // becomes the purchases left from the VIP level's Count1 allowance. For example, an
        // allowance of 3 with 1 bought leaves 2 and asks for confirmation, while 3 bought leaves 0
        // and shows the no-reset tip.
        int counttime = NGlobal.MGame.CloisterPackage.GetFreezeActorBuyTime();
        int pricetime = NGlobal.MGame.SysPurchaseCost((int)PurchaseType.PT_Cloister_ResetFree, counttime);
        int maxcount = NGlobal.SysConfig.GetIntConfigValue("cloisterActorMaxCount");
        // 算重置次数是根据Vip的
        int vipid = NGlobal.MGame.Vip.VipLevel;
        NSysVipFunction sysvip = NGlobal.VipFunctionList.VipFunction(vipid, 22);
        int maxBuycount = sysvip.Count1;
        counttime = maxBuycount - counttime;
        if (counttime <= 0)
        {
            string text = NManagerLanguage.TextByKeyAndValue("cloister_no_reset_call");
            NContainerLobby.Instance.OpenTips(text);
            return;
        }
        string titlestr = NManagerLanguage.TextByKeyAndValue("cloister_reset_call", pricetime, maxcount, counttime);
        NContainerLobby.Instance.CreateInfo(titlestr, EMessageType.EMT_TWOBTN, () =>
        {
            // On success the remaining-count panel is refreshed through CheckFreeze.
            NRequest.RequestCloisterFreezeActorBuyTime(() =>
                {
                    string text = NManagerLanguage.TextByKeyAndValue("cloister_reset_call_success");
                    NContainerLobby.Instance.OpenTips(text);
                    CheckFreeze();
                });
        },
            null);
    }

    public void ClickChangeStance()
    {
        // Only PVP types continue. Every slot must hold a positive id, checked in slot order up to
        // the first empty one, so 12, 34, 0, 56 fails at slot 2. A full team opens the stance
        // overlay with the team type and the ids in slot order.
        if (playerteam != PlayerTeamIndex.PTIndex_PVP_DEFENCE &&
            playerteam != PlayerTeamIndex.PTIndex_PVP_ATTACK)
        {
            return;
        }
        ArrayList cardIds = new ArrayList();
        bool enabledState = false;
      
        for (int i = 0; i < SelectIds.Length; i++)
        {
            if (SelectIds[i] > 0)
            {
                enabledState = true;
            }
            else
            {
                enabledState = false;
                break;
            }
            cardIds.Add(SelectIds[i]);
        }

        if (enabledState)
        {
            NIntent tempIntent = new NIntent();
            tempIntent.Push("teamIndex",(int)playerteam);
            tempIntent.Push("cardIds",cardIds);
            NContainerLobby.Instance.OverLayerView("UICardStance", tempIntent);
        }
        else
        {
            NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("pvp_not_full_error"));
        }
        
    }
    // 检查职业限制
    public void CheckForbiddenCareer(NActorIconSelect uiitem, NActorInfo actorinfo, int levelid)
    {
        // Only ever sets the forbidden mark and never clears it, so a caller clears it first, as
        // SelectActor does.
        NMapInfo mapinfo = NGlobal.MapInfoList[levelid];
        if (mapinfo != null && mapinfo.IsCareerLimit(actorinfo))
        {
            uiitem.SetForbiddenState(true);
        }
    }
    // 检查职业关卡限制
    public void CheckForbiddenCareerState()
    {
        // Marks filled slots forbidden again for the selected map, only for types IsLevelTypeLimit
        // accepts. Like CheckForbiddenCareer, it only ever sets the mark.
        NMapInfo mapinfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
        if (mapinfo == null || !IsLevelTypeLimit(playerteam))
        {
            return;
        }
        for (int i = 0; i < SelectIds.Length; i++)
        {
            if (SelectIds[i] == 0)
            {
                continue;
            }
            for (int j = 0; j < widgetActorIcon.m_pOwnedData.Count; j++)
            {
                OwnedCardInfo ownedInfo = widgetActorIcon.m_pOwnedData[j];
                if (SelectIds[i] == ownedInfo.Id)
                {
                    // 已选择的卡
                    NHeroInfo heroinfo = NGlobal.HeroInfoList[ownedInfo.ActorId];
                    NMoveInfo moveInfo = NGlobal.MoveInfoList[heroinfo.MoveID];
                    if (mapinfo.IsCareerLimit(heroinfo))
                    {
                        selectActors[i].SetForbiddenState(true);
                    }
                }
            }
        }
    }
    // 判断关卡类型
    public bool IsLevelTypeLimit(PlayerTeamIndex leveltype)
    {
        // These are the team types whose selections are checked against the map's career limits in
        // DirtyData, OpenLevel and CheckForbiddenCareerState.
        return leveltype == PlayerTeamIndex.PTIndex_ONLINE_TEAM ||
               leveltype == PlayerTeamIndex.PTIndex_Level ||
               leveltype == PlayerTeamIndex.PTIndex_PVE_DEMONTOWER ||
               leveltype == PlayerTeamIndex.PTIndex_ChangeFive;
    }
    public void ClickGotoFirstCharge()
    {
        // Asks for confirmation, then records an analytics event and calls a Lua function to open
        // the purchase view.
        NDebug.Log("ClickGotoFirstCharge~~");
        
        NViewContainerBase.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue("activity_firstCost_FightMessage01"), EMessageType.EMT_TWOBTN, () =>
        {
            NManagerAnalytics.Instance.OpenEvent("UISelectActorClickToFirstPurchases");
            LuaScriptMgr.Instance.CallLuaFunction("OpenFirstPurchases");
        }, null);
    }

    public override void RefreshPanel()
    {
        // Goes back and replaces this view with a new one built from the intent of the last
        // OpenPanel, so the panel reloads from the inputs it was opened with.
        if (sIntent != null)
        {
            NContainerLobby.Instance.BackView();
            NContainerLobby.Instance.ReplaceView("UISelectActor", sIntent);
        }
    }
}
