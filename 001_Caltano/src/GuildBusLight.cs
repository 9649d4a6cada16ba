/*
 * Reveals map carriages only inside light circles. Start builds one light quad per battle point,
 * sized from the fort config's ViewRange. Update adds one light per bus from GetBuses(true), keyed
 * by bus name and moved to its bus each frame. Each frame the lights of points held by the own
 * guild and zone are switched on, every carriage from GetBuses(false) is hidden, and then any
 * carriage within a collected light's radius is shown again. Music swaps between the battle and
 * normal tracks only when that seen-or-not state changes.
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class GuildBusLight : MonoBehaviour 
{
   

    /// <summary>
    /// Wraps one light quad prefab instance under the given parent; its radius is half the quad's
    /// scale, e.g. size 400 gives a 400 by 400 quad and a radius of 200.
    /// </summary>
    class RangeViewer 
    {
        private GameObject m_LightQuad;
        private float m_ViewRadius;
        private bool m_bActive=true;
        public RangeViewer(Vector3 pos, float size, Transform parent)
        {
            GameObject prefab = NManagerResources2.Load<GameObject>("GuildBattle/LightQuad");
            m_LightQuad = Instantiate(prefab) as GameObject;
            m_LightQuad.transform.parent = parent;
            m_LightQuad.transform.position = pos;
            m_LightQuad.transform.localScale = new Vector3(size, size, 1);
            m_ViewRadius = size/2f;
        }
        public float ViewRadius
        {
            get
            {
                return m_ViewRadius;
            }
            set
            {
                m_ViewRadius = value;
            }
        }
        /// <summary>
        /// Touches the quad and the cached flag only when the quad's active state differs from
        /// value, so repeated per-frame sets with the same value are skipped.
        /// </summary>
        public bool Active
        {
            get
            {
                return m_bActive;
            }
            set
            {
                if(m_LightQuad.active!=value)
                {
                    m_LightQuad.SetActive(value);
                    m_bActive = value;
                }
               
            }
        }
        /// <summary>
        /// Returns the local position, which Update compares against carriage local positions;
        /// SetPosition instead writes the world position.
        /// </summary>
        public Vector3 GetPosition()
        {
            return m_LightQuad.transform.localPosition;
        }
        public void SetPosition(Vector3 pos)
        {
            // Skips the move when the quad object is missing or destroyed, using Unity's object
            // truth test.
            if (m_LightQuad)
                m_LightQuad.transform.position = pos;
        }
    }

    NUIFortRoot m_FortRoot;
    Camera m_UiCamera;

    Camera m_LightCamera;//跟随我方马车的光源Camera

    /// <summary>
    /// Remembers whether the previous frame found a carriage in range, so the music changes only on
    /// transitions.
    /// </summary>
    bool m_isMeetEnemy = false;

    /// <summary>
    /// Bus lights keyed by bus name, created lazily in Update the first time a name appears.
    /// </summary>
    Dictionary<string, RangeViewer> m_DicBusLightData;
    /// <summary>
    /// Point lights keyed by point id, all created in Start; Update indexes them directly by each
    /// current point's PointId.
    /// </summary>
    Dictionary<int, RangeViewer> m_DicPointLightData;

    void Awake()
    {

        
    }

   
    /// <summary>
    /// Must run before Update, since both dictionaries are created here. Each point light sits at
    /// the matching fort item's world position, with its size taken from the fort config's
    /// ViewRange. Starts the normal music track.
    /// </summary>
    void Start() 
    {
        GameObject uiCameraObj= GameObject.Find("Camera");
        m_UiCamera = uiCameraObj.GetComponent<Camera>();

        m_LightCamera = GetComponent<Camera>();

        m_FortRoot = this.GetComponentInParent<NUIFortRoot>();

        m_DicBusLightData = new Dictionary<string, RangeViewer>();
        m_DicPointLightData = new Dictionary<int, RangeViewer>();

        ArrayList ap = NGlobal.MGame.BattlePointPackage.GetPointsInfo();
        for (int i = 0; i < ap.Count; i++)
        {
            GuildBattleOnePointInfo guildBattleOnePointInfo= ap[i] as GuildBattleOnePointInfo;
            NUIFortItem fort= m_FortRoot.GetFortItemById(guildBattleOnePointInfo.PointId);
            Vector3 pos = fort.transform.position;
            int size = NGlobal.SysGuildFortList.GetInfoByFortID(guildBattleOnePointInfo.PointId).ViewRange;
            RangeViewer point = new RangeViewer(pos, size, this.transform);
            m_DicPointLightData.Add(guildBattleOnePointInfo.PointId, point);
        }

        NContainerGuildFight.Instance.PlayMusic("arena_normal");
    }
    
     
    void Update()
    {
        // Collects this frame's active lights: every bus light plus the point lights held by the
        // own side.
        List<RangeViewer> raneViewerList = new List<RangeViewer>();
        List<NUIGuildBus> lstBuses = m_FortRoot.GetBuses(true);
        for (int i = 0; i < lstBuses.Count; i++)
        {
            string busName = lstBuses[i].GetBusInfo().busName;
            //发光源的位置                  
            Vector3 worldCamPos = m_UiCamera.WorldToScreenPoint(lstBuses[i].gameObject.transform.position);
            worldCamPos.z = 0;
            Vector3 positon = lstBuses[i].gameObject.transform.position;

            // The first sighting of a bus creates its light from the player_view_range config
            // value, truncated to int; later frames only move it.
            if (!m_DicBusLightData.ContainsKey(busName))
            {
            
                int size = (int)NGlobal.SysGuildBattleConfigList.GetValueBykey("player_view_range");
                RangeViewer player = new RangeViewer(positon,size,this.transform);
                m_DicBusLightData.Add(busName, player);
               
            }
            else
            {
                m_DicBusLightData[busName].SetPosition(positon);
            }

            raneViewerList.Add(m_DicBusLightData[busName]);
        }

        NDataGuildFightPackage guildFightPackage= NGlobal.MGame.FightGuildPackage;

        ArrayList ap = NGlobal.MGame.BattlePointPackage.GetPointsInfo();
        // With no point info the method returns before the hide-and-reveal pass, so carriage
        // visibility and music keep their last state.
        if (ap == null)
        {//由于战斗结束 
            return;
        }

        for (int i = 0; i < ap.Count; i++)
        {
            GuildBattleOnePointInfo guildBattleOnePointInfo = ap[i] as GuildBattleOnePointInfo;

            // A point counts as held only when both guild id and zone id match the own side;
            // otherwise its light is switched off and not used for revealing.
            if (guildBattleOnePointInfo.OccupyGuildId == guildFightPackage.SelfGuildId && guildBattleOnePointInfo.OccupyZoneId == guildFightPackage.SelfZoneId)
            {
                RangeViewer point = m_DicPointLightData[guildBattleOnePointInfo.PointId];
                m_DicPointLightData[guildBattleOnePointInfo.PointId].Active = true;
                raneViewerList.Add(point);
            }
            else
            {
                m_DicPointLightData[guildBattleOnePointInfo.PointId].Active = false;
            }

        }

        //发光源范围内的马车设置为可见
        List<NUIGuildBus> ToShow = m_FortRoot.GetBuses(false);
         //隐藏掉所有的马车
        for (int i = 0; i < ToShow.Count; i++)
        {
            ToShow[i].SetChildVisible(false);
        }

        bool isMeetEnemy = false; //发光源范围内是否出现了敌方马车

        for (int i = 0; i < raneViewerList.Count; i++)
        {
            Vector3 lightPos = raneViewerList[i].GetPosition();
            float lightSize = raneViewerList[i].ViewRadius;
            for (int j = 0; j < ToShow.Count; j++)
            {
                NUIGuildBus carriage = ToShow[j];
                // Skips carriages already shown by an earlier light, so each one is tested only
                // until some light reveals it.
                if (carriage.IsChildVisible()) continue;
                Vector3 carriagePos = carriage.transform.localPosition;
                // Distance test on 3D positions: with radius 200, a carriage 150 units away is
                // shown, and one 250 away stays hidden unless another light reaches it.
                if (Vector3.Distance(carriagePos, lightPos) <= lightSize)
                {
                    //发现范围内的敌人，开启此范围内的全部马车
                    if (!isMeetEnemy) 
                    { 
                        isMeetEnemy = true;
                    }
                    
                    carriage.SetChildVisible(true);
                }
            }
        }

        //找到敌人播放战斗音乐
        if (isMeetEnemy)
        {
            // Plays the battle track once on the change to a carriage in range, and the normal
            // track once when none remain.
            if (!m_isMeetEnemy)
            {
                m_isMeetEnemy = true;
                NContainerGuildFight.Instance.PlayMusic("townbattle");
            }
        }
        else
        {
            if (m_isMeetEnemy)
            {
                m_isMeetEnemy = false;
                NContainerGuildFight.Instance.PlayMusic("arena_normal");
            }
        }


    }
}
