/*
 * Switches a level map between story, elite and nightmare modes through three tabs. Setting
 * CurrentType records the mode and asks the matching tab to be shown. TabChanged checks the unlock
 * rules. Elite and nightmare need the current story level to be past chapter 1, and nightmare also
 * needs a player level above a configured team level. When a check passes, the mode is recorded
 * and the map is rebuilt through InitMap; when it fails, a tip is shown and the first tab is
 * reselected. Tab clicks are ignored while the map cannot move.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NUIWidgetLevelMap : NUIWidgetToggle
{
    public UILevelMap levelMap;
    public NUIWidgetTab[] widgetTabs;

    /// <summary>
    /// Holds one level id per mode; Prelevelid reads the entry for the current mode.
    /// </summary>
    public Dictionary<LevelType, int> prelevelid = new Dictionary<LevelType, int>() { };

    private LevelType current_type;

    public int Prelevelid
    {
        get
        {
            // A mode with no entry yields -1 instead of hitting the dictionary indexer.
            if (!prelevelid.ContainsKey(current_type))
            {
                return -1;
            }
            return prelevelid[current_type];
        }
    }

    public LevelType CurrentType
    {
        get
        {
            return current_type;
        }
        set
        {
            // The field is stored first; a value other than the three listed modes only updates
            // the field and selects no tab.
            current_type = value;
            if (value == LevelType.LT_StoryLevel)
            {
                // widgetTabs must be ordered story, elite, nightmare, matching indexes 0, 1 and 2
                // in TabChanged.
                OnChangeTab(widgetTabs[0]);
            }
            else if(value == LevelType.LT_EliteLevel)
            {
                OnChangeTab(widgetTabs[1]);
            }
            else if (value == LevelType.LT_NightmareLevel)
            {
                OnChangeTab(widgetTabs[2]);
            }
        }
    }

    protected override void OnClickTab(NUIWidget pWidget)
    {
        // While levelMap reports it cannot move, clicks stop here before the base toggle handling.
        if (!levelMap.CanMove)
        {
            return;
        }
        base.OnClickTab(pWidget);
    }

    protected override void TabChanged(int iCurrentTab)
    {
        // On a failed check, GoToTab reselects tab 0 and the method returns early, so InitMap is
        // skipped and current_type keeps its previous mode.
        base.TabChanged(iCurrentTab);
        if (iCurrentTab == 0)
        {
            current_type = LevelType.LT_StoryLevel;
            
        }
        else if (iCurrentTab == 1)//精英
        {
            // The elite gate is the chapter of the player's current story level; chapter 2 or
            // later passes.
            int curid = NGlobal.MGame.GetCurLevelId(LevelType.LT_StoryLevel);
            NMapInfo mapinfo = NGlobal.MapInfoList[curid];
            if (mapinfo.chapter > 1)
            {
                current_type = LevelType.LT_EliteLevel;
            }
            else
            {
                NViewContainerBase.Instance.OpenTips(2129);
                GoToTab(widgetTabs[0]);
                return;
            }
        }
        else
        {   //噩梦
            int curid = NGlobal.MGame.GetCurLevelId(LevelType.LT_StoryLevel);
            NMapInfo mapinfo = NGlobal.MapInfoList[curid];
            // Read before the chapter check because both failure messages below embed this level.
            int teamlv = NGlobal.SysConfig.GetIntConfigValue("LevelReleaseLimit_Nightmare_TeamLevel");
            if (mapinfo.chapter > 1)
            {
                current_type = LevelType.LT_NightmareLevel;
            }
            else
            {
                string str = NManagerLanguage.TextByKeyAndValue("level_fighting_nightmare_opencondition_normal", teamlv);
                NContainerLobby.Instance.OpenTips(str);
                GoToTab(widgetTabs[0]);
                return;
            }
            // 魔境限制
            if (NGlobal.MGame.playerInfo.Level <= teamlv)
            {
                // Reached when the player level is at most teamlv; with teamlv 30, level 30 is
                // refused and 31 passes.
                string str = NManagerLanguage.TextByKeyAndValue("level_limit_playerlevel_nightmare", teamlv);
                NContainerLobby.Instance.OpenTips(str);
                GoToTab(widgetTabs[0]);
                return;
            }
        }
        // Only reached once a mode has been accepted.
        InitMap();
    }

    protected void InitMap()
    {
        // The chosen mode is published to the game state before levelMap.InitLevelMap runs.
        NGlobal.MGame.SelectLevelType = current_type;
        levelMap.InitLevelMap();
    }
}
