/*
 * Drives the guild battle map from three child containers: forts named by numeric id, roads named
 * "Road-a-b", and one bus object per player. At runtime it builds and refreshes buses from server
 * position messages, finds them by user and zone or by fort, centres the map view, and fills fort
 * items from client config and server point data by parsing fort names as ids. Context-menu
 * helpers export roads to CSV, restyle fort widgets and create or redraw road meshes from each
 * fort's neighbours list. Because of ExecuteInEditMode, Start's road redraw also runs in the
 * editor.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[ExecuteInEditMode]
public class NUIFortRoot : MonoBehaviour
{
    public GameObject fortList;
    public GameObject roadList;
    public GameObject busList;

    public Material roadMaterial;

    public Material toTargetSelfMaterial;
    public Material toTargetAnemyMaterial;

    private static int editorRefresh = 0;

    void Awake()
    {
    }

    void Start()
    {
        // Only existing roads are redrawn here, since UpdateRoadMesh skips neighbour pairs that
        // have no road object.
        UpdateRoadMesh();
    }

    private void TestBuildFortServerInfo()
    {
    }

    void Update()
    {

    }

    public void CenterFortPosition(int fortid)
    {
        NUIFortItem est = GetFortItemById(fortid);
        // The fort id must exist, because GetFortItemById returns null when no fort object has
        // that name.
        CenterToPosition(est.transform.position);
    }

    public void CenterToBusPosition(int userid, int zoneid)
    {
        NUIGuildBus stb = GetBusById(userid, zoneid);

        if (stb == null)
            return;

        CenterToPosition(stb.transform.position);
    }

    public void CenterToPosition(Vector3 pos)
    {
        // The first NUIGuildMapMove under this object performs the actual scroll.
        NUIGuildMapMove movetemp = base.gameObject.GetComponentInChildren<NUIGuildMapMove>();
        movetemp.CenterToPosition(pos);
    }

    public NUIGuildBus GetMyBus()
    {
        // Matches on user and zone only, like GetBusById, and ignores the guild.
        return GetBusById(NGlobal.MGame.UserID, NGlobal.MGame.ZoneID);
    }

    public NUIGuildBus GetBus(com.norbelio.common.proto.client.UniqueUserInfo userinfo)
    {
        List<NUIGuildBus> busAll = new List<NUIGuildBus>();
        // Inactive buses are included. Each lookup rescans the bus container, so its cost grows
        // with the number of buses.
        busList.GetComponentsInChildren<NUIGuildBus>(true, busAll);
        // All three ids must match, and Find returns null when no bus does.
        NUIGuildBus bus = busAll.Find(x => x.GetBusInfo().GetUserInfo().UserId == userinfo.UserId && x.GetBusInfo().GetUserInfo().GuildId == userinfo.GuildId && x.GetBusInfo().GetUserInfo().ZoneId == userinfo.ZoneId);
        
        return bus;
    }

    [NoToLua]
    public List<NUIGuildBus> GetBuses(bool isMyBus = true)
    {
        List<NUIGuildBus> busAll = new List<NUIGuildBus>();
        busList.GetComponentsInChildren<NUIGuildBus>(true, busAll);

        if (isMyBus)
        {
            // IsMySide decides the split, comparing the bus's zone and guild with the local
            // player's.
            busAll = busAll.FindAll(item => item.GetBusInfo().IsMySide());
        }
        else
        {
            busAll = busAll.FindAll(item => !item.GetBusInfo().IsMySide());
        }

        return busAll;
    }
    public NUIGuildBus GetBusById(long userid, int zoneid)
    {
        List<NUIGuildBus> busAll = new List<NUIGuildBus>();
        busList.GetComponentsInChildren<NUIGuildBus>(true, busAll);

        NUIGuildBus bus = busAll.Find(x => x.GetBusInfo().GetUserInfo().UserId == userid && x.GetBusInfo().GetUserInfo().ZoneId == zoneid);

        return bus;
    }

    public NUIGuildBus[] GetBusListAtFort(int fortid)
    {
        List<NUIGuildBus> busAll = new List<NUIGuildBus>();
        busList.GetComponentsInChildren<NUIGuildBus>(true, busAll);

        // Walking backwards means a Remove never shifts an item that is still to be visited.
        for (int i = busAll.Count; i > 0; i--)
        {
            NUIGuildBus item = busAll[i - 1];
            GuildBusInfo info = item.GetBusInfo();
            // Only buses parked at fortid remain, because a moving bus keeps no valid fort id.
            if (info.IsMoving() || info.GetFortId() != fortid)
            {
                busAll.Remove(item);
            }
        }
        return busAll.ToArray();
    }

    public NUIGuildBus[] GetAllBusAtFort()
    {
        List<NUIGuildBus> busAll = new List<NUIGuildBus>();
        busList.GetComponentsInChildren<NUIGuildBus>(true, busAll);

        for (int i = busAll.Count; i > 0; i--)
        {
            NUIGuildBus item = busAll[i - 1];
            GuildBusInfo info = item.GetBusInfo();
            if (info.IsMoving())
            {
                busAll.Remove(item);
            }
        }
        return busAll.ToArray();
    }

    //获取每个薅采点的第一个军团点
    public NUIGuildBus[] GetFirstBusAtPerFort()
    {
        List<NUIGuildBus> busAll = new List<NUIGuildBus>();
        busList.GetComponentsInChildren<NUIGuildBus>(true, busAll);

        Dictionary<int, int> fortTable = new Dictionary<int, int>();

        // The reverse scan keeps the first bus it meets for each fort, which is the last child in
        // hierarchy order. For [A at 5, B at 5, C at 7], C and B are kept and A is removed, giving
        // [B, C]. fortTable serves only as a set of forts already seen.
        for (int i = busAll.Count; i > 0; i--)
        {
            NUIGuildBus item = busAll[i - 1];
            GuildBusInfo info = item.GetBusInfo();
            if (info.IsMoving())
            {
                busAll.Remove(item);
                continue;
            }

            if (fortTable.ContainsKey(info.GetFortId()))
            {
                busAll.Remove(item);
                continue;
            }

            fortTable.Add(info.GetFortId(), info.GetFortId());
        }
        return busAll.ToArray();
    }

    public void SetAllFortClientInfo()
    {
        NUIFortItem[] fortitems = GetAllFortItems();
        for (int i = 0; i < fortitems.Length; i++)
        {
            int fortid = 0;
            // Every fort object's name must parse as its integer id; a non-numeric name or a
            // missing config entry throws and stops the loop.
            if (int.TryParse(fortitems[i].name, out fortid))
            {
                NGuildFortInfo info = NGlobal.SysGuildFortList.GetInfoByFortID(fortid);
                if (info == null)
                {
                    throw new System.SystemException("error! NUIFortRoot can't found client fort info");
                }
                fortitems[i].SetFortInfo(info);

                //获取服务器的基地信息
                com.norbelio.common.proto.client.GuildBattleOnePointInfo servetemp = NGlobal.MGame.BattlePointPackage.GetPointInfoById(fortid);
                // Server point data is applied only when the battle package has an entry for this
                // fort.
                if (servetemp != null)
                {
                    fortitems[i].SetFortInfoSever(servetemp);
                }
            }
            else
            {
                throw new System.SystemException("error!  fort name must be fort id");
            }
        }
    }

    public void SetAllFortServerInfo()
    { 
    }

    public void RefreshAllBusInfo()
    {
        // Iterates a copy of the package's position list, matching on user and zone.
        List<com.norbelio.common.proto.client.GuildBattlePlayerPosition> temp = new List<com.norbelio.common.proto.client.GuildBattlePlayerPosition>(NGlobal.MGame.FightPlayerPackage.GetPlayersPositions());
        foreach (com.norbelio.common.proto.client.GuildBattlePlayerPosition item in temp)
        {
            // A known bus gets the new message in place and any other position creates a bus;
            // buses absent from the list are left as they are.
            NUIGuildBus bustemp = GetBusById(item.UserInfo.UserId, item.UserInfo.ZoneId);
            if (bustemp == null)
            {
                bustemp = CreateBusItem(item);
            }
            else
            {
                GuildBusInfo buisstemp = bustemp.GetBusInfo();
                buisstemp.AddMoveInfo(item);
                // SetBusInfo is called again so the bus view picks up the replaced message.
                bustemp.SetBusInfo(buisstemp);
            }
        }
    }

    /// <summary>
    /// 设置所有道路的可视性
    /// </summary>
    /// <param name="visible_"></param>
    public void SetAllRoadVisible(bool visible_)
    {
        // Inactive roads are included so that hidden roads can be shown again.
        NUIFortRoad[] roads = GetAllFortRoads(true);
        for (int i = 0; i < roads.Length; i++)
        {
            roads[i].SetRoadVisible(visible_);
        }
    }

    public void SetBackGroundVisible(bool visible_)
    {
        NUIGuildMap guildmapTemp = NGUITools.FindInParents<NUIGuildMap>(gameObject);
        // Takes the first NUIGuildMapMove under the enclosing NUIGuildMap, inactive ones included;
        // the map must contain one or the index throws.
        guildmapTemp.gameObject.GetComponentsInChildren<NUIGuildMapMove>(true)[0].gameObject.SetActive(visible_);
    }

    public NUIFortItem GetFortItemById(int fortid)
    {
        List<NUIFortItem> forts = new List<NUIFortItem>();
        // Inactive forts are skipped, and matching is by exact name, so id 7 finds "7" but not
        // "07".
        fortList.GetComponentsInChildren<NUIFortItem>(forts);
        return forts.Find(fort => fort.name == fortid.ToString());
    }

    public void CreateAllBusItem(com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo allplayerinfo)
    {
        for (int i = 0; i < allplayerinfo.OnePlayerPositionCount; i++)
        {
            com.norbelio.common.proto.client.GuildBattlePlayerPosition busmoveinfo = allplayerinfo.GetOnePlayerPosition(i);
            CreateBusItem(busmoveinfo);
        }

    }

    public NUIGuildBus CreateBusItem(com.norbelio.common.proto.client.GuildBattlePlayerPosition busmoveinfo)
    {
        GuildBusInfo fluetemp = new GuildBusInfo();
        // The info is filled first so that its bus name is ready for the new object.
        fluetemp.AddMoveInfo(busmoveinfo);


        UnityEngine.Object busobj = NManagerResources2.LoadOne<UnityEngine.Object>("UI/GuildFight/GuildFortBus");
        GameObject objtemp = UnityEngine.Object.Instantiate(busobj) as GameObject;

        objtemp.name = fluetemp.GetBusName();

        // Setting the parent keeps the world transform, so the local scale is reset to one
        // afterwards.
        objtemp.transform.parent = busList.transform;
        objtemp.transform.localScale = Vector3.one;
        NUIGuildBus bus = objtemp.GetComponent<NUIGuildBus>();

        bus.SetBusInfo(fluetemp);

        return bus;
    }

    public void StopMyBus()
    {
        NUIGuildBus mybus = GetMyBus();
        // The local player's bus must exist, since GetMyBus returns null otherwise.
        DestroyImmediate(mybus.gameObject);
    }

    private NUIFortItem[] GetAllFortItems()
    {
        return fortList.GetComponentsInChildren<NUIFortItem>();
    }

    private void GetAllFortItems(List<NUIFortItem> forts)
    {
        fortList.GetComponentsInChildren<NUIFortItem>(forts);
    }

    private NUIFortRoad[] GetAllFortRoads(bool includeinvisible = false)
    {
        // By default only active roads are returned.
        return roadList.GetComponentsInChildren<NUIFortRoad>(includeinvisible);
    }

    public Transform FindRoad(Transform a, Transform b)
    {
        return FindRoad(a.name, b.name);
    }

    public Transform FindRoad(string aname, string bname)
    {
        // Road names are ordered, so both orders are tried: forts 3 and 8 look for "Road-3-8",
        // then "Road-8-3". FindChild searches direct children of the road container only.
        string r2lkey = string.Format("Road-{0}-{1}", aname, bname);
        Transform tf = roadList.transform.FindChild(r2lkey);
        if (tf == null)
        {
            r2lkey = string.Format("Road-{0}-{1}", bname, aname);
            tf = roadList.transform.FindChild(r2lkey);
        }
        return tf;
    }

    //------------------------------ 以下为辅助编辑功能 -------------------------

    [ContextMenu("GuildMapRefresh")]
    void RefreshEditor()
    {
    }

    [ContextMenu("GuildMapExportToCSV")]
    void ExportToCSV()
    {
        string fullPath = Application.dataPath + "/GuildMap.csv";
        // The CSV is written under the project's asset data path, and an existing file is never
        // overwritten.
        if (System.IO.File.Exists(fullPath))
        {
            Debug.Log(fullPath + " already exists.");
            return;
        }
        System.IO.StreamWriter sw = System.IO.File.CreateText(fullPath);

        // Add some text to it
        sw.WriteLine("ROAD_ID, POINT_ID_1, POINT_ID_2, DISTANCE");

        // Write Roads data
        NUIFortRoad[] allRoads = GetAllFortRoads();
        for (int i = 0; i < allRoads.Length; i++)
        {
            // Both endpoint names must parse as integers, or int.Parse throws.
            int fortId1 = int.Parse(allRoads[i].GetLeftPoint().GetComponent<NUIFortItem>().name);
            int fortId2 = int.Parse(allRoads[i].GetRightPoint().GetComponent<NUIFortItem>().name);
            float fDis = allRoads[i].Length;
            // Row ids are the 1-based loop index, so they follow the road container's child order.
            sw.WriteLine(string.Format("{0}, {1}, {2}, {3}", i + 1, fortId1, fortId2, fDis));
        }

        sw.Close();
    }

    [ContextMenu("SetFortEditor")]
    void SetFortEditor()
    {
        // Each active fort must have "Frame", "NameLabel" and "Icon" children, because FindChild's
        // result is used without a check.
        NUIFortItem[] forts = gameObject.GetComponentsInChildren<NUIFortItem>();

        foreach (var item in forts)
        {
            GameObject framego = item.transform.FindChild("Frame").gameObject;
            framego.transform.localPosition = new Vector3(0f, -68f, -5f);

            UISprite framesprite = framego.GetComponent<UISprite>();
            framesprite.SetDimensions(152, 48);
            framesprite.depth = 11;

            GameObject lablego = item.transform.FindChild("NameLabel").gameObject;
            UILabel label = lablego.GetComponent<UILabel>();
            label.effectStyle = UILabel.Effect.Outline;
            // A black outline at alpha 150/255, about 0.59.
            label.effectColor = new Color(0f, 0f, 0f, 150f / 255f);
            label.applyGradient = false;
            
            label.depth = 12;

            GameObject icongo = item.transform.FindChild("Icon").gameObject;
            UISprite iconsprite = icongo.GetComponent<UISprite>();
            if (iconsprite.spriteName == "ghz_jd01")
            {
                iconsprite.SetDimensions(50, 50);
            }
        }

    }

    /// <summary>
    /// Makes neighbour links two-way: after clearing missing entries, each fort adds itself to
    /// every neighbour's list.
    /// </summary>
    private void RelinkNeighbors()
    {
        NUIFortItem[] items = GetAllFortItems();
        foreach (NUIFortItem item in items)
        {
            item.ClearMissingNeighbors();
            for (int i = 0; i < item.neighbors.Count; i++)
            {
                if (item.neighbors[i] == null)
                    continue;
                item.neighbors[i].AddNeighbor(item);
            }
        }
    }

    /// <summary>
    /// Visits every numerically named fort's neighbours and creates the road when neither name
    /// order exists, or redraws it when one does. With two-way links each pair is seen twice, and
    /// the second visit finds the first one's road in either order.
    /// </summary>
    private void BuildRoad()
    {
        NUIFortItem[] items = GetAllFortItems();

        foreach (NUIFortItem item in items)
        {
            int fid = 0;
            if (!int.TryParse(item.name, out fid))
                continue;

            // 寻路，判断fortList下所有的点
            for (int i = 0; i < item.neighbors.Count; i++)
            {
                if (item.neighbors[i] == null)
                    continue;

                Transform p1 = item.transform;
                Transform p2 = item.neighbors[i].transform;

                // Pairs that IsSameFort reports as the same fort get no road.
                if (NUIFortItem.IsSameFort(item, item.neighbors[i]))
                    continue;

                //r2l是路的键值
                //构建r2l实体&&r2l1实体
                Transform r2l = FindRoad(p1.name, p2.name);
                NUIFortRoad fortRoad = null;
                if (r2l == null)
                {
                    fortRoad = CreateRoad(p1, p2, roadList.transform);
                    r2l = fortRoad.transform;

                    fortRoad.GetComponent<NUIRenderLine>().SetMaterial(roadMaterial);
                }
                else
                {
                    fortRoad = r2l.gameObject.GetComponent<NUIFortRoad>();
                    fortRoad.DrawRoad(p1, p2);
                }
            }
        }
    }

    /// <summary>
    /// Same walk as BuildRoad, but it never creates roads; it redraws existing ones and reapplies
    /// roadMaterial, and it does not check IsSameFort.
    /// </summary>
    public void UpdateRoadMesh()
    {
        NUIFortItem[] items = GetAllFortItems();

        foreach (NUIFortItem item in items)
        {
            int fid = 0;
            if (!int.TryParse(item.name, out fid))
                continue;

            // 寻路，判断fortList下所有的点
            for (int i = 0; i < item.neighbors.Count; i++)
            {
                if (item.neighbors[i] == null)
                    continue;

                Transform p1 = item.transform;
                Transform p2 = item.neighbors[i].transform;

                //r2l是路的键值
                Transform r2l = FindRoad(p1.name, p2.name);
                NUIFortRoad fortRoad = null;

                if (r2l != null)
                {
                    fortRoad = r2l.gameObject.GetComponent<NUIFortRoad>();
                    fortRoad.DrawRoad(p1, p2);
                    fortRoad.SetMaterial(roadMaterial);
                }
            }
        }
    }

    private void ClearUnlinkRoad()
    {
        // 读取正反向Road的数组
        NUIFortRoad[] allRoads = GetAllFortRoads();
        List<NUIFortItem> forts = new List<NUIFortItem>();
        GetAllFortItems(forts);

        // 从Road名字上分离出来两位的name
        for (int i = 0; i < allRoads.Length; i++)
        {
            NUIFortRoad road = allRoads[i];

            bool tryParse = true;
            int nameF = 0;
            int nameT = 0;
            // A road named "Road-3-8" splits into the tokens "Road", "3" and "8".
            string[] tokens = road.name.Split(new char[] { '-' });
            tryParse = tokens.Length == 3;
            tryParse = tokens[0] == "Road";

            tryParse = int.TryParse(tokens[1], out nameF);
            tryParse = int.TryParse(tokens[2], out nameT);

            if (!tryParse)
            {
                NDebug.Log(string.Format("{0} is not a road", road.name));
                // 不是Road，在这里直接销毁
                Mesh w3 = road.gameObject.GetComponent<MeshFilter>().mesh;
                // The mesh is destroyed before the component, because destroying a component does
                // not destroy its mesh.
                DestroyImmediate(w3);
                DestroyImmediate(road);
            }

            // Looks up the forts named by the road's tokens among the active forts, and the road
            // object is destroyed when that lookup comes back empty.
            NUIFortItem depart = forts.Find(x => x.name == tokens[1]);
            tryParse = depart != null;
            depart = forts.Find(x => x.name == tokens[2]);
            tryParse = depart != null;
            if (!tryParse)
            {
                // 不是Fort，在这里直接销毁
                DestroyImmediate(road.gameObject);
            }
        }

        // 扫除没用到的bundle
        Resources.UnloadUnusedAssets();
    }

    public NUIFortRoad CreateRoad(Transform a, Transform b, Transform parent, int depth = 0)
    {
        // The new name always uses a-then-b order, so a road found under the reversed name is
        // renamed to this one.
        string r2lkey = string.Format("Road-{0}-{1}", a.name, b.name);
        NDebug.Log(r2lkey);
        Transform tf = FindRoad(a.name, b.name);
        GameObject roadGo = null;
        if (tf == null)
        {
            // A new road object takes the parent's layer, and its scale is set to one under that
            // parent.
            roadGo = new GameObject();
            roadGo.transform.parent = parent;
            roadGo.layer = parent.gameObject.layer;
            roadGo.transform.localScale = Vector3.one;
        }
        else
        {
            roadGo = tf.gameObject;
        }
        roadGo.name = r2lkey;

        NUIFortRoad fortRoad = roadGo.AddComponent<NUIFortRoad>();
        // depth is passed through to the road's drawing, and roadMaterial is applied after the
        // geometry is built.
        fortRoad.DrawRoad(a, b, depth);
        fortRoad.SetMaterial(roadMaterial);

        return fortRoad;
    }
    //------------------------------ 以上为辅助编辑功能 -------------------------
}
