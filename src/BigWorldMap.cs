/*
 * Shows the player's current map area as a zoomable paper-style world map with NPC and warp icons,
 * the walking path as spaced dots, a target marker and the player marker. Show resets the zoom,
 * and each refresh then sizes the map, samples the A* path into dots, and places the player, which
 * in turn reloads the area's texture, name and icons when needed and redraws the dots. Map clicks
 * and tree-list entries start auto-movement. Mouse-wheel or pinch zoom resizes the map, marks the
 * static layer dirty and reruns the same path and player steps. Coordinates go from game tiles
 * through paper pixels (y measured from the bottom) to the label layer via a small affine
 * transform.
 */
using UnityEngine;
using GameStone;
using FairyGUI;
using System.Collections.Generic;

using Zero;
using System;
using ILGame;
using UI_WorldMap;
using UI_Public;
using BrinoVex;
using SceneMgr = GameStone.SceneMgr;

/// <summary>
/// 1.1.2 以下的大地图均按照纸质图来设计，然后进行计算，同时制作了一个WORLD_CONTRACT 的地图来印证
/// </summary>
public class BigWorldMap : UIViewBase
{
    private UI_BigMapView bigMapView;
    private UI_BigMapScroll bigMapScroll;
    private UI_bigMapLabelView bigMapLabelView;

    /// <summary>
    /// Dot positions in label-layer coordinates, in path order after OnGetPathResult; the last
    /// entry becomes the target marker rather than a dot.
    /// </summary>
    private List<BigMapPathData> path = new List<BigMapPathData>(); //转化后的纸的路径

    private List<GLoader> pointPool = new List<GLoader>(); //导航点pool
    private List<MapItemShowComponent> mapNpcPool = new List<MapItemShowComponent>();//npc对象pool
    /// <summary>
    /// Parallel to path: for each dot, its walked distance from the path's start, compared with the
    /// character's moveDistance to hide dots already passed.
    /// </summary>
    private List<float> pathDis = new List<float>();//导航后点到之后的长度

    private float maxMapScale = 3f; //最大放大比例
    private float mouseWheelRate = 0.02f; //鼠标滚轮比例
    private const float BASE_POINT_DIS = 100;//基础点间距 px
    private const float BASE_MAP_SCALE = 1;//当前大地图SDK的缩放比例

    private Vector2 baseViewSize;//当前视图的基础大小
    private Vector2 mapViewSize;//当前视图的基础大小
    /// <summary>
    /// Current zoom factor, kept between 1 and maxMapScale; the map image is sized as mapViewSize
    /// times this value.
    /// </summary>
    private float currentScale = 1;
    private int currentAreaId;//当前构筑的地区id
    /// <summary>
    /// Set by every zoom step so the next RefreMapTextAndStaticLabel rebuilds the texture and icons
    /// even when the area has not changed.
    /// </summary>
    private bool staticDirty = false; //标记静态节点是否需要重刷

    //缓存地图来控制刷新必须的变量
    private bool hasAreaCache = false;
    private BoundsInt cachedAreaBounds;

    //当前显示的区域内的npc和传送点
    private List<ConfigNpcVO> currentNpcs = new List<ConfigNpcVO>();
    private List<ConfigNpcVO> currentWarps = new List<ConfigNpcVO>();

    /// <summary>
    /// Wrapper that lets tree nodes be kept in a recycle pool; npcNodes and warpNodes hold the
    /// child nodes of the two folders.
    /// </summary>
    protected class GGTreeNode
    {
        public GTreeNode node;
    }

    private List<GGTreeNode> npcNodes = new List<GGTreeNode>();
    private List<GGTreeNode> warpNodes = new List<GGTreeNode>();

    float pinchScaleSpeed = 0.3f;
    private PinchGesture pinch;
    /// <summary>
    /// Toggled by onBtnMapTypeClick; refreshSmallMap always selects map type controller index 0.
    /// </summary>
    private int currentMapType;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        // initView needs bigMapScroll and the view, so it runs after they are fetched.
        bigMapView = this.getUiWindow<UI_BigMapView>();
        bigMapScroll = bigMapView.m_bigMap;

        initView();
    }

    // 额外添加的事件监听
    public override void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.PLAYER_MAP_POS_CHANGE_EVENT, OnPlayerMapPosChanged);
        XSingleton<PlayerMgr>.Singleton.controlModule.RegisterFindPathFinish(OnGetPathResult);
        // The same platform test is repeated in RemoveListener, so whichever of pinch or wheel was
        // attached is the one removed.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            pinch = new PinchGesture(bigMapScroll);
            pinch.onBegin.Add(OnPinchBegin);
            pinch.onAction.Add(OnPinch);
            pinch.onEnd.Add(OnPinchEnd);
        }
        else
        {
            bigMapScroll.displayObject.onMouseWheel.Add(OnMouseWheel);
        }
    }

    // 额外移除的事件监听
    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.PLAYER_MAP_POS_CHANGE_EVENT, OnPlayerMapPosChanged);
        // Unregisters the path-finish callback added in AddListener; the pinch gesture is disposed
        // and nulled so a later AddListener builds a fresh one.
        XSingleton<PlayerMgr>.Singleton.controlModule.RemoveFindPathFinish();
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (pinch != null)
            {
                pinch.onBegin.Remove(OnPinchBegin);
                pinch.onAction.Remove(OnPinch);
                pinch.onEnd.Remove(OnPinchEnd);
                pinch.Dispose();
                pinch = null;
            }
        }
        else
        {
            bigMapScroll.displayObject.onMouseWheel.Remove(OnMouseWheel);
        }
    }

    private void initView()
    {
        bigMapScroll.m_bigMap.onClick.Add(OnBigMapClick);
        // The scroll pane's own wheel scrolling is turned off so the wheel only drives
        // OnMouseWheel zoom.
        bigMapScroll.scrollPane.mouseWheelEnabled = false;
        bigMapLabelView = bigMapScroll.m_mapLabelView;

        // Both sizes are captured once here at scale 1 and act as the base that SetViewSize
        // multiplies.
        mapViewSize = bigMapScroll.m_bigMap.size;
        baseViewSize = bigMapLabelView.size;


        bigMapLabelView.m_targetPoint.url = GetTargetPointUrl();
        bigMapLabelView.m_playerPos.url = GetPloayerPosUrl();

        bigMapView.m_npcList.treeNodeRender = RenderTreeNode;
        bigMapView.m_npcList.treeNodeWillExpand = onExpand;

        isPinch = false;

        bigMapScroll.scrollPane.touchEffect = true;

        // Two fixed folder nodes: data 0 lists NPCs and data 1 lists warps; RenderTreeNode and
        // onExpand branch on that value.
        GTreeNode npcExpandNode = new GTreeNode(true, "ui://h3h6a5f0r1xcbkk");
        npcExpandNode.data = 0;
        bigMapView.m_npcList.rootNode.AddChild(npcExpandNode);
        GTreeNode warpExpandNode = new GTreeNode(true, "ui://h3h6a5f0r1xcbkk");
        warpExpandNode.data = 1;
        bigMapView.m_npcList.rootNode.AddChild(warpExpandNode);
    }

    private void SetBackground()
    {
        // Renders the scene camera into a screen-sized temporary target, copies it into a
        // Texture2D and uses a blurred copy as the map's backdrop.
        RenderTexture screenTexture = RenderTexture.GetTemporary(Screen.width, Screen.height, 0);  // 渲染到这张 RT
        Camera cam = XSingleton<CameraMgr>.Singleton.mCamera;
        RenderTexture.active = screenTexture;  //指定渲染目标

        cam.targetTexture = screenTexture; // 让相机渲染到 screenTexture
        cam.Render();// 手动渲染一帧

        Texture2D screenShot = new Texture2D(screenTexture.width, screenTexture.height, TextureFormat.ARGB32, false);//拷贝到 Texture2D
        // ReadPixels reads from RenderTexture.active, which is why the active target is set before
        // the camera renders.
        screenShot.ReadPixels(new Rect(cam.pixelRect.x, 0, screenShot.width, screenShot.height), 0, 0);
        screenShot.Apply();

        // The previous backdrop texture (none before the first Show) is disposed before it is
        // replaced, so each Show does not leave the last snapshot in memory.
        bigMapView.m_mapBackground.texture?.Dispose();
        bigMapView.m_mapBackground.texture = new NTexture(screenShot);

        BlurFilter blurFilter = new BlurFilter();
        blurFilter.blurSize = 0.25f;
        bigMapView.m_mapBackground.filter = blurFilter;

        // The camera and the active target are reset before the temporary texture is released, so
        // neither keeps pointing at a released texture.
        cam.targetTexture = null;
        RenderTexture.active = null;
        RenderTexture.ReleaseTemporary(screenTexture);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Each opening starts unzoomed; clearing currentAreaId makes RefreMapTextAndStaticLabel
        // treat any nonzero area as new and rebuild its texture and icons.
        currentScale = 1;
        bigMapLabelView.m_targetPoint.visible = false;
        currentAreaId = 0;
        subBtn = null;
        // The map is refreshed before the snapshot, so the backdrop is taken from the scene camera
        // after the map state is reset.
        refreshMap();
        SetBackground();
    }

    private void refreshMap()
    {
        refreshSmallMap();
    }

    /// <summary>
    /// 物品大地图
    /// </summary>
    private void refreshSmallMap()
    {
        bigMapView.m_mapTypectrl.selectedIndex = 0;
        // Applies the current scale with no scroll offset, then rebuilds the path dots and places
        // the player, which also loads the area and draws the dots.
        SetViewSize(currentScale, Vector3.zero);
        OnGetPathResult();
        OnShowPlayerPos();
    }

    private void OnBigMapClick(EventContext @event)
    {
        // A pinch also raises click events on the map, so taps during a pinch are ignored.
        if (isPinch)
        {
            return;
        }

        var currentMap = XSingleton<SceneMgr>.Singleton.MapLayer;
        // The area is looked up from the player's stored tile position, so clicks only map into
        // the area the player is in.
        var mapPos = new Vector2Int(GlobalMgr.playerModel.PlayerData.Pox, GlobalMgr.playerModel.PlayerData.Poy);
        //1 判定显示的地图 area
        if (!ConfigBigMapMgr.Ins.TryGetMapAreaByMapId(currentMap.currentFloor, mapPos, out var areaId))
        {
            return;
        }

        var bounds = ConfigBigMapMgr.Ins.GetAreaBoundsById(areaId);

        var vo = ConfigBigMapMgr.Ins.getVO(areaId);

        //2 点击的位置
        //获取当前的点击位置
        Vector2 inputPosition = @event.inputEvent.position;

        Vector2 localPos = bigMapScroll.m_bigMap.GlobalToLocal(inputPosition);

        var scale = GetCurrentMapSize(areaId);

        // The click's y is turned into a distance from the map's bottom edge, matching the paper
        // coordinates used by PaperPosToGameMapPos.
        if (currentMap.PaperPosToGameMapPos(new Vector2(localPos.x, bigMapScroll.m_bigMap.height - localPos.y), scale, bounds, out var gamePos,
            out var pixelPos))
        {
            // For areas whose isHuge is 0 the character moves directly after auto-move is switched
            // off; otherwise movement goes through GameSceneMgr's auto-move on the current floor.
            if (vo.isHuge == 0)
            {
                XSingleton<PlayerMgr>.Singleton.SetAutoMoveState(false);
                XSingleton<PlayerMgr>.Singleton.controlModule.MoveTo(gamePos);
            }
            else
            {
                GameSceneMgr.Ins.AutoMove(currentMap.currentFloor, gamePos.x, gamePos.y);
            }
        }
    }

    private void OnShowPlayerPos(object obj = null)
    {
        var currentMap = XSingleton<SceneMgr>.Singleton.MapLayer;
        var pos = GlobalMgr.playerMgr.Character.transform.position;

        // The player's world position is converted to a tile position for the area lookup;
        // positions outside any configured area leave the marker and dots untouched.
        var gamePos = MapLayer.WorldPosToLocation(pos);

        if (ConfigBigMapMgr.Ins.TryGetMapAreaByMapId(currentMap.currentFloor, gamePos, out var areaId))
        {
            RefreMapTextAndStaticLabel(areaId);
            //计算玩家位置
            Vector2 size = new Vector2(bigMapScroll.m_bigMap.width, bigMapScroll.m_bigMap.height);
            //玩家在格子内的偏移
            var tilePos = currentMap.GetTileDrawPos(gamePos.x, gamePos.y);
            // The player's offset inside the tile, scaled per axis by the constants below, is
            // passed so the marker sits between tile centres rather than snapping to them.
            var tileOffset = new Vector2(pos.x, pos.y) - tilePos;
            tileOffset.x /= 0.64f;
            tileOffset.y /= 0.47f;
            if (currentMap.GameMapPosToPaperPos(gamePos, cachedAreaBounds, size, tileOffset, out var point, out var radius))
            {
                PrepareBigMapToLabelTransform(out var origin, out var axisX, out var axisY);
                // The paper point is flipped to a top-down y and mapped into the label layer,
                // where the player marker lives.
                var labelPos = ConvertBigMapToLabelLocal(point.x, bigMapScroll.m_bigMap.height - point.y, origin, axisX, axisY);
                bigMapLabelView.m_playerPos.position = labelPos;
            }
            DrawPath();
        }
    }

    private void OnPlayerMapPosChanged()
    {
        OnShowPlayerPos();
        //刷新自己的位置和移动位置
    }

    private void RefreMapTextAndStaticLabel(int areaId)
    {
        var currentMap = XSingleton<SceneMgr>.Singleton.MapLayer;
        //刷新地图基本信息
        if (areaId != currentAreaId || staticDirty)
        {
            // Loads the area's map texture, named by the area id, into the map image.
            m_mainUIBase.SetTexture(bigMapScroll.m_bigMap, areaId.ToString(), "png", true);

            //刷新地点名称
            var vo = ConfigBigMapMgr.Ins.getVO(areaId);
            // Falls back to the scene config's name when the area config has no name id of its
            // own.
            int name = vo.name > 0 ? vo.name : ConfigSceneMgr.Ins.getVO(vo.mapId).name;
            bigMapView.m_txtMapName.text = FGUIUtils.GetStringByLangID(name, true);

            var bounds = ConfigBigMapMgr.Ins.GetAreaBoundsById(areaId);
            //缓存当前地图信息
            cachedAreaBounds = bounds;
            hasAreaCache = true;

            //刷新放大比例
            if (currentMap.CheckSmallMap(bounds.size.x, bounds.size.y))
            {
                maxMapScale = 2f;
            }
            else
            {
                maxMapScale = 3f;
            }

            //刷新地图NPC位置
            CreateNpcAndTransferByAreaId(areaId);

            // currentAreaId is set only after CreateNpcAndTransferByAreaId. If no NPC config
            // exists for the map, that call empties the NPC lists and icons.
            currentAreaId = areaId;
            staticDirty = false;
        }
    }

    //依据areaId 构建NPC传景点

    private void CreateNpcAndTransferByAreaId(int areaId)
    {
        // Rebuilds currentNpcs and currentWarps for the area and places one icon per entry, NPCs
        // first and warps after.
        var vo = ConfigBigMapMgr.Ins.getVO(areaId);

        //1 获取所有的npc
        if (!ConfigNpcMgr.Ins.GetTotalNpcByMapId(vo.mapId, out var totalNpcs))
            totalNpcs = new Dictionary<int, ConfigNpcVO>();

        var bounds = ConfigBigMapMgr.Ins.GetAreaBoundsById(areaId);
        var totalList = new List<ConfigNpcVO>();
        //取出当前区域有效的npc位置
        currentNpcs.Clear();
        currentWarps.Clear();

        foreach (var npc in totalNpcs.Values)
        {
            // Entries without both an x and a y birth coordinate are skipped before any indexing
            // into borncenter.
            if (npc.borncenter.Count < 2) continue;
            // The area's z is used so the 3D bounds check below only tests x and y against the
            // area.
            var gamePos = new Vector3Int(npc.borncenter[0], npc.borncenter[1], bounds.z);
            if (string.IsNullOrEmpty(npc.npcType))
                continue;
            if (npc.hiding == 1)
                continue;
            //是否可传送点
            if (npc.npcType == NpcType.transfer_point.ToString())
            {
                //获取传送位置
                if (ConfigMapwarpMgr.Ins.CheckWarpShow(npc.floorid, npc.borncenter[0], npc.borncenter[1]))
                {
                    currentWarps.Add(npc);
                }
            }
            else
            {
                // Other NPCs need a nonzero map display flag, a positive graphic id and a birth
                // point inside the area.
                if (npc.mapDisplay == 0)
                    continue;
                if (npc.graphicname <= 0)
                    continue;
                if (bounds.Contains(gamePos))
                {
                    currentNpcs.Add(npc);
                }
            }
        }

        totalList.AddRange(currentNpcs);
        totalList.AddRange(currentWarps);
        //对每一个NPC进行刷新
        var current = XSingleton<SceneMgr>.Singleton.MapLayer;
        var scale = GetCurrentMapSize(areaId);
        var npcView = (m_ui as UI_BigMapView).m_bigMap.m_npc;

        // The lambdas place each icon at its tile centre, build a new icon inside the NPC layer
        // when more are needed, and show or hide unused icons.
        FGUIUtils.GSimpleRecycle(mapNpcPool, totalList.Count,
            null, (index, obj) =>
            {
                ConfigNpcVO npc = totalList[index];
                Vector2Int gamePos = new Vector2Int(npc.borncenter[0], npc.borncenter[1]);
                if (current.GameMapPosToPaperPos(gamePos, bounds, scale, Vector2.one * 0.5f, out var point, out var radius))
                {
                    // The paper point is flipped to top-down y and moved through global space into
                    // the NPC layer's coordinates.
                    point = npcView.GlobalToLocal(bigMapScroll.m_bigMap.LocalToGlobal(
                        new Vector2(point.x, bigMapScroll.m_bigMap.height - point.y)));
                    obj.Update(npc, point);
                }
            }, () =>
            {
                var npc = UIPackage.CreateObject("UI_WorldMap", "npcComp").asCom;
                npcView.AddChild(npc);
                return new MapItemShowComponent(npc as UI_npcComp);
            }, (o, v) => o.npcComp.visible = v);
    }

    /// <summary>
    /// Samples the character's A* path into evenly spaced dots; the path is walked from its last
    /// entry towards its first.
    /// </summary>
    private void OnGetPathResult()
    {
        var currentMap = XSingleton<SceneMgr>.Singleton.MapLayer;

        var pos = MapLayer.WorldPosToLocation(GlobalMgr.playerMgr.Character.transform.position);
        // Old dots are cleared first, so a missing path or area leaves no dots behind.
        path.Clear(); //清除path旧数据
        pathDis.Clear();
        var playerPath = GlobalMgr.playerMgr.controlModule.AStarPath;
        if (ConfigBigMapMgr.Ins.TryGetMapAreaByMapId(currentMap.currentFloor, pos, out var areaId))
        {
            bigMapScroll.visible = true;
            bigMapLabelView.visible = true;
            //获取路径信息
            if (playerPath == null)
                return;
            //获取坐标的计算方式
            var bounds = ConfigBigMapMgr.Ins.GetAreaBoundsById(areaId);
            var size = GetCurrentMapSize(areaId);
            cachedAreaBounds = bounds;
            hasAreaCache = true;
            PrepareBigMapToLabelTransform(out var origin, out var axisX, out var axisY);
            //0 定义放大比例
            float radius = 0; //定义当前位置的放大比例
            var mapSize = currentMap.GetMapSize(bounds.size.x, bounds.size.y);
            // Pixels of the map image per unit of map size; the dot spacing below scales with it.
            float scale = bigMapScroll.m_bigMap.width / mapSize.x;

            float allDis = 0;
            // When path is still empty the first iteration places a dot, so playerPath[i + 1] is
            // only read from the second iteration on, where it exists.
            for (int i = playerPath.Count - 1; i >= 0; i--)
            {
                var gamePos = playerPath[i];
                //0 游戏坐标到 原图坐标的转化
                currentMap.GameMapPosToPaperPos(gamePos, bounds, size, Vector2.one * 0.5f, out var point, out var pointRadius);
                //转化到当前大地图的坐标
                var targetPos = ConvertBigMapToLabelLocal(point.x, bigMapScroll.m_bigMap.height - point.y,
                    origin, axisX, axisY);
                //1 判定是否放置导航点
                if (path.Count == 0)
                {
                    //节点设置为空
                    radius = 0;
                }
                else
                {
                    var p = path[path.Count - 1];
                    // allDis sums the tile distance walked back from the path's last entry, so
                    // each stored value starts as a distance from that end.
                    allDis += Vector2.Distance(playerPath[i + 1], gamePos);

                    //获取上一个导航点的位置
                    radius -= Vector2.Distance(p.paperPos, targetPos); //当前点和导航的距离
                }

                //且 当前距离小于目标
                if (radius <= 0)
                {
                    // For example, a map image 1000 wide showing a map 2000 wide gives scale 0.5
                    // and a spacing of 50.
                    radius = BASE_POINT_DIS * scale;
                    //添加新的导航点
                    pathDis.Add(allDis);
                    path.Add(new BigMapPathData()
                    {
                        paperPos = targetPos,
                        mapPos = gamePos,
                        area = bounds
                    });
                }
            }

            // Dots are collected from the path's last entry to its first, so both lists are reversed
            // to put them in path order, and each length from the target becomes the length from
            // the path's start. The last entry of path, which is the first point collected,
            // becomes the target marker in DrawPath.
            path.Reverse();
            pathDis.Reverse();
            // For example, with allDis 6 and stored values 0, 3 and 6 reversed to 6, 3, 0, the
            // results are 0, 3 and 6 from the start.
            for (int i = 0; i < pathDis.Count; i++) pathDis[i] = allDis - pathDis[i];
        }
        else
        {
            // With no area for the player's tile, the map and labels are hidden and an error is
            // logged.
            bigMapScroll.visible = false;
            bigMapLabelView.visible = false;

            Zero.Log.ZeroError($"地图 {currentMap.currentFloor} 在位置 {pos} 未发现大地图配置,请检查D-地图配置的 ConfigBigMap");
        }
    }


    /// <summary>
    /// Builds an affine mapping from map-image coordinates to label-layer coordinates by sending
    /// the origin and the two unit vectors through global space.
    /// </summary>
    private void PrepareBigMapToLabelTransform(out Vector2 origin, out Vector2 axisX, out Vector2 axisY)
    {
        origin = bigMapLabelView.GlobalToLocal(bigMapScroll.m_bigMap.LocalToGlobal(Vector2.zero));
        var pointX = bigMapLabelView.GlobalToLocal(bigMapScroll.m_bigMap.LocalToGlobal(Vector2.right));
        var pointY = bigMapLabelView.GlobalToLocal(bigMapScroll.m_bigMap.LocalToGlobal(Vector2.up));
        axisX = pointX - origin;
        axisY = pointY - origin;
    }
    
    private Vector2 ConvertBigMapToLabelLocal(float x, float y, Vector2 origin,
        Vector2 axisX, Vector2 axisY)
    {
        // For example, origin (10, 20), axisX (1, 0) and axisY (0, 1) map the point (5, 7) to (15,
        // 27).
        return origin + axisX * x + axisY * y;
    }

    /// <summary>
    /// The tree cell currently highlighted; its button controller is at index 1 while selected.
    /// </summary>
    GComponent subBtn = null;

    private void RenderTreeNode(GTreeNode node, GComponent obj)
    {
        if (node.isFolder)
        {
            var folder = obj as UI_TreeNewItem;

            // Folder data 0 is titled as the NPC list and 1 as the warp list, using two language
            // ids.
            if ((int)node.data == 0)
            {
                folder.title = FGUIUtils.GetStringByLangID(752091, true);
            }
            else
            {
                folder.title = FGUIUtils.GetStringByLangID(752099, true);
            }
        }
        else
        {
            var subNode = obj as UI_TreeSubNewItem;
            var npc = node.data as ConfigNpcVO;
            subNode.m_isShowHeadCon.selectedIndex = 1;
            //传送点显示传送点
            if (npc.npcType == NpcType.transfer_point.ToString())
            {
                // A warp row is titled with the name of the scene it leads to, found through the
                // warp config at the NPC's floor and birth point.
                var warp =
                    ConfigMapwarpMgr.Ins.GetWarpConfigByMapId(npc.floorid, npc.borncenter[0], npc.borncenter[1]);
                var warpScene = ConfigSceneMgr.Ins.getVO(warp.afterScene);
                subNode.m_titleText.text = FGUIUtils.GetStringByLangID(warpScene.name, true);
            }
            else
            {
                subNode.m_titleText.text = FGUIUtils.GetStringByLangID(npc.name, true);
            }

            // Cells are reused between nodes, so older click handlers are removed before binding
            // this node.
            subNode.onClick.Clear();
            subNode.onClick.Add(() => { OnTreeSubClick(node); });
        }
    }

    private void OnTreeSubClick(GTreeNode node)
    {
        if (node.isFolder)
            return;
        var npc = node.data as ConfigNpcVO;

        // Starts auto-movement to the entry's floor and birth tile, then moves the highlight from
        // the previous cell to this one.
        GameSceneMgr.Ins.AutoMove(npc.floorid, npc.borncenter[0], npc.borncenter[1]);
        if (subBtn != null)
        {
            subBtn.GetController("button").selectedIndex = 0;
        }

        subBtn = node.cell;
        subBtn.GetController("button").selectedIndex = 1;
    }

    private void onExpand(GTreeNode node, bool expand)
    {
        // Folder data selects which list fills the folder and which node pool is used.
        var datalist = (int)node.data == 0 ? currentNpcs : currentWarps;

        // Collapsing asks for zero entries, so every pooled node is deactivated and removed from
        // the folder; expanding reattaches one node per list entry.
        FGUIUtils.GSimpleRecycle((int)node.data == 0 ? npcNodes : warpNodes, expand ? datalist.Count : 0,
            null, (index, obj) =>
            {
                obj.node.data = datalist[index];
                node.AddChild(obj.node);
            },
            () => new GGTreeNode()
            {
                node = new GTreeNode(false, "ui://h3h6a5f0r1xcbkm")
            },
            (obj, active) =>
            {
                if (!active)
                {
                    // If the removed node's cell is the highlighted one, the highlight is cleared
                    // so subBtn never refers to a detached cell.
                    if (subBtn != null)
                    {
                        if (obj.node.cell == subBtn)
                        {
                            subBtn.GetController("button").selectedIndex = 0;
                            subBtn = null;
                        }
                    }
                    node.RemoveChild(obj.node);
                }

                if (obj.node.cell != null)
                    obj.node.cell.visible = active;
            }
        );
    }

    /// <summary>
    /// Lays out the path dots and the target marker from path and pathDis without recomputing them.
    /// </summary>
    private void DrawPath()
    {
        if (!hasAreaCache)
        {
            return;
        }

        var playerPath = GlobalMgr.playerMgr.controlModule.AStarPath;
        // When the character has no path, the cached dots are dropped, which also hides the target
        // marker below.
        if (playerPath is null || playerPath.Count == 0)
        {
            if (path.Count > 0)
            {
                path.Clear();
                pathDis.Clear();
            }
        }

        //0 创建地图上的点
        var currentMap = XSingleton<SceneMgr>.Singleton.MapLayer;

        // Every entry except the last gets a dot; the last entry is shown by the target marker.
        var num = path.Count == 0 ? 0 : path.Count - 1;
        var moveDis = GlobalMgr.playerMgr.Character.syncModule.moveDistance;
        FGUIUtils.GSimpleRecycle(pointPool, num,
            (i, o) =>
            {
                o.url = GetPointUrl();
                bigMapLabelView.AddChild(o);
            }, (index, obj) =>
            {
                var p = path[index];
                // Dots whose distance from the path's start is not above the character's
                // moveDistance are hidden, so points already walked disappear.
                if (p.IsValid && pathDis[index] > moveDis) //一直显示最后一个即可
                {
                    obj.position = p.paperPos;
                }
                else
                {
                    obj.visible = false;
                }
            }, () =>
            {
                // A 10x10 non-touchable loader centred on its position is created when the pool
                // needs another dot.
                var img = new GLoader();
                img.SetSize(10, 10);
                img.pivot = new Vector2(0.5f, 0.5f);
                img.touchable = false;
                img.pivotAsAnchor = true;
                img.autoSize = true;

                return img;
            });
        if (path.Count > 0)
        {
            var p = path[path.Count - 1];
            // The target marker is shown only while the path's end is still farther than the
            // distance moved.
            if (p.IsValid && pathDis[pathDis.Count - 1] > moveDis) //一直显示最后一个即可
            {
                bigMapLabelView.m_targetPoint.visible = true;
                bigMapLabelView.m_targetPoint.position = p.paperPos;
            }
            else
            {
                bigMapLabelView.m_targetPoint.visible = false;
            }
        }
        else
        {
            bigMapLabelView.m_targetPoint.visible = false;
        }

    }

    Vector2 scaleCenter;

    void OnMouseWheel(EventContext context)
    {
        scaleCenter = bigMapScroll.GlobalToLocal(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        // Scrolling up zooms out and down zooms in by mouseWheelRate per event, clamped between 1
        // and maxMapScale.
        var add = context.inputEvent.mouseWheelDelta > 0 ? -mouseWheelRate : mouseWheelRate;
        var target = Mathf.Clamp(currentScale + add, 1f, maxMapScale);
        if (target != currentScale)
        {
            // Zooming resizes the map without shifting the scroll position, then marks the static
            // layer dirty and recomputes the dots and the player marker at the new size.
            SetViewSize(target, Vector3.zero);
            currentScale = target;
            //重置地图静态图
            staticDirty = true;
            OnGetPathResult();
            OnShowPlayerPos();
        }
    }

    private void SetViewSize(float scale, Vector3 offset)
    {
        // The map's position and the scroll position are saved before the resize and restored
        // afterwards, with the scroll position then shifted by offset.
        var mapOldPos = bigMapScroll.m_bigMap.position;
        var oldUILabelPos = bigMapLabelView.position;
        var oldPos = new Vector2(bigMapScroll.scrollPane.posX, bigMapScroll.scrollPane.posY);
        bigMapScroll.m_bigMap.SetSize(mapViewSize.x * scale, mapViewSize.y * scale);
        bigMapScroll.m_bigMap.position = mapOldPos;
        bigMapScroll.scrollPane.posX = oldPos.x + offset.x;
        bigMapScroll.scrollPane.posY = oldPos.y + offset.y;
    }

    private void OnPinchBegin(EventContext context)
    {
        var pinch = (PinchGesture)context.sender;
        isPinch = true;
        // Touch scrolling is turned off for the duration of the pinch and turned back on in
        // OnPinchEnd.
        bigMapScroll.scrollPane.touchEffect = false;
        // 获取双指中心
        if (Input.touchCount >= 2)
        {
            Touch t0 = Input.GetTouch(0);
            Touch t1 = Input.GetTouch(1);
            // Touch y is flipped from Unity's bottom-left screen origin to the top-down global
            // space before conversion into the scroll component.
            Vector2 p0 = bigMapScroll.GlobalToLocal(new Vector2(t0.position.x, Screen.height - t0.position.y));
            Vector2 p1 = bigMapScroll.GlobalToLocal(new Vector2(t1.position.x, Screen.height - t1.position.y));

            scaleCenter = (p0 + p1) / 2f;
        }
        else
        {
            scaleCenter = Vector2.zero;
        }
    }

    private void OnPinch(EventContext context)
    {
        var pinch = (PinchGesture)context.sender;

        // The gesture's delta is scaled by pinchScaleSpeed and the result clamped between 1 and
        // maxMapScale.
        var target = Mathf.Clamp(currentScale + pinch.delta * pinchScaleSpeed, 1f, maxMapScale);

        if (PathUtils.IsEditor)
        {
            Debug.Log($"Map Pinch   {target}  {pinch.scale}");
        }
        if (target != currentScale)
        {
            //更换视口大小
            var pos = new Vector2(bigMapScroll.scrollPane.posX, bigMapScroll.scrollPane.posY);
            // Scales the scroll position with the zoom; a scroll x of 100 at scale 1 zoomed to 1.5
            // becomes 150, an offset of 50.
            var offset = pos / currentScale * target - pos;
            SetViewSize(target, offset);
            currentScale = target;
            //重置地图静态图
            staticDirty = true;
            OnGetPathResult();
            OnShowPlayerPos();
        }
    }

    //是否当前操作的为大地图
    private bool isPinch = false;

    private void OnPinchEnd(EventContext context)
    {
        isPinch = false;
        bigMapScroll.scrollPane.touchEffect = true;
    }

    //获取当前 view大小的变化
    private Vector2 GetCurrentMapSize(int areaId)
    {
        // The size comes from the map image's current width and height, which already include the
        // zoom.
        return new Vector2(bigMapScroll.m_bigMap.width, bigMapScroll.m_bigMap.height);
    }

    private string GetPloayerPosUrl()
    {
        return FGUIUtils.GetLoaderUrl("UI_WorldMap", "map_wz");
    }

    private string GetPointUrl()
    {
        return FGUIUtils.GetLoaderUrl("UI_WorldMap", "map_yd_01");
    }

    private string GetTargetPointUrl()
    {
        return FGUIUtils.GetLoaderUrl("UI_WorldMap", "map_yd_02");
    }

    void onBtnMapTypeClick()
    {
        // Flips between map types 0 and 1 and refreshes the map.
        currentMapType = currentMapType == 0 ? 1 : 0;
        refreshMap();
    }

    public override void Close()
    {
        // Releases the snapshot texture that SetBackground created.
        if (bigMapView.m_mapBackground.texture != null)
        {
            bigMapView.m_mapBackground.texture?.Dispose();
        }

        path = null;
    }
}
