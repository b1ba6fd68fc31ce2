/*
 * Drives a world-map tab that lists teleport targets in a two-level tree and shows the monsters
 * found there. Show receives a mode (0 for pets, 1 for equipment). In that mode, refreshParent
 * fills the tree from the matching config manager, and the renderer and click handlers look up
 * names and configs. Tree nodes are pooled by position and reused across refreshes. Picking a leaf
 * stores its config and resets paging. RefreshView then fills three MapMonsterItem slots per page.
 * The teleport button changes map using the stored config's map and coordinates.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using UI_WorldMap;
using ILGame;
using Spine.Unity;
using static UI_WorldMap.UI_CatchPetPageView;
using BrinoVex;

public class CatchPetPageView : UIViewBase
{
    private UI_WorldMap.UI_CatchPetPageView m_view;
    private WorldMapWindow m_mainWindow;
    private ConfigTransferPetVO m_config;
    /// <summary>
    /// One-based page number for the monster strip, three monsters per page.
    /// </summary>
    private int m_monsterIndex = 1;
    private int m_pageIndex = 0;
    private List<MapMonsterItem> m_monsters;

    /// <summary>
    /// Mode from Show: 0 reads pet transfer configs into m_config, 1 reads equipment transfer
    /// configs into showEquipCfg.
    /// </summary>
    private int currentShowType;
    /// <summary>
    /// Parent tree nodes reused by position, so refreshes do not allocate new nodes for rows that
    /// already exist.
    /// </summary>
    private List<GTreeNode> parentPool = new List<GTreeNode>();
    /// <summary>
    /// Child nodes pooled per parent node, reused the same way as parentPool.
    /// </summary>
    private Dictionary<GTreeNode, List<GTreeNode>> subTreePool = new Dictionary<GTreeNode, List<GTreeNode>>();
    private ConfigTransferEquipVO showEquipCfg;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_view = getUiWindow<UI_CatchPetPageView>();
        m_mainWindow = getWindow<WorldMapWindow>();
        initView();
    }

    void initView()
    {
        m_monsters = new List<MapMonsterItem>();
        m_view.m_pageList.treeNodeRender = onPetMenuRenderer;
        m_view.m_pageList.onClickItem.Add(onClickMenu);

        for (int i = 0; i < m_view.m_monsterList.numChildren; i++)
        {
            var item = new MapMonsterItem(m_view.m_monsterList.GetChildAt(i) as UI_WorldMap.UI_MonsterModelItem, m_mainWindow);
            m_monsters.Add(item);
        }

        m_view.m_right.onClick.Add(onClickRight);
        m_view.m_left.onClick.Add(onClickLeft);
        m_view.m_teleportBtn.onClick.Add(onClickTransferBtn);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data == null || data.Length == 0)
        {
            return;
        }
        // data[0] must be a boxed int; it selects which config set the tree and handlers read.
        currentShowType = (int)data[0];
        refreshPanel();
    }

    void refreshPanel()
    {
        refreshMenus();
        // The first parent is expanded before the click below. After expansion, row 0 is that
        // parent and row 1 is its first child. Clicking row 1 therefore selects the first leaf and
        // fills the monster view.
        m_view.m_pageList.rootNode.GetChildAt(0).expanded = true;
        m_view.m_pageList.GetChildAt(1).onClick.Call();
    }

    void refreshMenus()
    {
        refreshParent();
    }

    private void refreshParent()
    {        
        var parentKey = new List<int>();
        Dictionary<int, List<int>> map = null;

        if (currentShowType == 0)
        {
            map = HotSingleton<ConfigTransferPetMgr>.Ins.getPetMenus();
        }
        else if(currentShowType == 1)
        {
            map = HotSingleton<ConfigTransferEquipMgr>.Ins.GetAllTypes();
        }

        // Each key of the map becomes one parent row; its value is the list of leaf ids placed
        // under that parent.
        foreach (int key in map.Keys)
        {
            parentKey.Add(key);
        }

        
        // Detaching all nodes first lets pooled nodes be re-added in the new order.
        m_view.m_pageList.rootNode.RemoveChildren();
        for (int i = 0; i < parentKey.Count; i++)
        {
            GTreeNode gTree;
            if (i < parentPool.Count)
            {
                gTree = parentPool[i];
            }
            else
            {
                gTree = new GTreeNode(true, "ui://h3h6a5f0r1xcbkk");
                parentPool.Add(gTree);
            }
            // Children are rebuilt and the parent is collapsed each refresh, so leftover expansion
            // state does not carry over.
            getOrCreateSubTreeItem(gTree, map[parentKey[i]]);
            gTree.expanded = false;
            gTree.data = parentKey[i];
            m_view.m_pageList.rootNode.AddChild(gTree);
        }
    }

    private void getOrCreateSubTreeItem(GTreeNode node, List<int> data)
    {
        List<GTreeNode> gTreeNodes = null;
        if (!subTreePool.TryGetValue(node, out gTreeNodes))
        {
            gTreeNodes = new List<GTreeNode>();
            subTreePool.Add(node, gTreeNodes);
        }

        // Children past data.Count stay in the pool but are not re-added, so they stay hidden
        // until a longer list needs them.
        node.RemoveChildren();
        for (int i = 0; i < data.Count; i++)
        {
            GTreeNode gTree = null;
            if (i < gTreeNodes.Count)
            {
                gTree = gTreeNodes[i];
            }
            else
            {
                gTree = new GTreeNode(true, "ui://h3h6a5f0r1xcbkm");
                gTreeNodes.Add(gTree);
            }
            gTree.data = data[i];
            node.AddChild(gTree);
        }
    }

    /// <summary>
    /// Parent rows render as UI_TreeNewItem and leaves as UI_TreeSubNewItem. node.data holds the
    /// key or leaf id set during the refresh.
    /// </summary>
    void onPetMenuRenderer(GTreeNode node, GComponent obj)
    {
        if (obj is UI_Public.UI_TreeNewItem)
        {
            UI_Public.UI_TreeNewItem parentItem = obj as UI_Public.UI_TreeNewItem;
            string showName = string.Empty;
            int showType = (int)node.data;
            if (currentShowType == 0)
            {
                // In pet mode, the parent key is a race id, and its name comes through the race
                // config.
                showName = FGUIUtils.GetStringByLangID(HotSingleton<ConfigRaceMgr>.Ins.getVO(showType).name);
            }
            else if(currentShowType == 1)
            {
                // In equipment mode, the parent key is passed straight to GetStringByLangID as a
                // language id.
                showName = FGUIUtils.GetStringByLangID(showType);
            }
            parentItem.title = showName;
        }
        else
        {
            UI_Public.UI_TreeSubNewItem item = obj as UI_Public.UI_TreeSubNewItem;
            string showName = string.Empty;
            int showType = (int)node.data;

            if (currentShowType == 0)
            {
                showName = FGUIUtils.GetStringByLangID(HotSingleton<ConfigTransferPetMgr>.Ins.getVO(showType).petName);
            }
            else if (currentShowType == 1)
            {
                showName = FGUIUtils.GetStringByLangID(HotSingleton<ConfigTransferEquipMgr>.Ins.getVO(showType).subTabName);
            }

            item.m_titleText.text = showName;

            item.m_isShowHeadCon.selectedIndex = 1;
        }
    }

    /// <summary>
    /// Shows page m_monsterIndex of the selected config's monster list. Example with 7 monsters on
    /// page 3: 7 &gt; 9 is false, so the count is 7 - 6 = 1 and GetRange(6, 1) takes the last id.
    /// Slots without an id are hidden.
    /// </summary>
    private void RefreshView()
    {
        ConfigSceneVO sceneVo = null;
        var monstersCount = 0;
        List<int> ids = null;
        int totalMonsterCount = 0;

        if (currentShowType == 0)
        {
            sceneVo = HotSingleton<ConfigSceneMgr>.Ins.getVO(m_config.mapId);
            monstersCount = m_config.monsterBaseId.Count > 3 * m_monsterIndex ? 3 : m_config.monsterBaseId.Count - 3 * (m_monsterIndex - 1);
            ids = m_config.monsterBaseId.GetRange(3 * (m_monsterIndex - 1), monstersCount);
            totalMonsterCount = m_config.monsterBaseId.Count;
        }
        else if(currentShowType == 1)
        {
            sceneVo = HotSingleton<ConfigSceneMgr>.Ins.getVO(showEquipCfg.mapId);
            monstersCount = showEquipCfg.monsterIds.Count > 3 * m_monsterIndex ? 3 : showEquipCfg.monsterIds.Count - 3 * (m_monsterIndex - 1);
            ids = showEquipCfg.monsterIds.GetRange(3 * (m_monsterIndex - 1), monstersCount);
            totalMonsterCount = showEquipCfg.monsterIds.Count;
        }

        m_view.m_mapName.text = FGUIUtils.GetStringByLangID(sceneVo.name);
        for (int i = 0; i < m_monsters.Count; i++)
        {
            if (ids.Count > i)
            {
                m_monsters[i].Refresh(ids[i]);
            }
            else
            {
                m_monsters[i].Close();
            }
        }

        // Left appears only after page 1. Right appears while more monsters remain beyond this
        // page; with 7 monsters it shows on pages 1 and 2 but not on page 3.
        m_view.m_left.visible = m_monsterIndex != 1;
        m_view.m_right.visible = totalMonsterCount > 3 * m_monsterIndex;
    }


    void onClickMenu(EventContext context)
    {
        GTreeNode node = (context.data as GObject).treeNode;
        // Only leaf clicks change the selection; clicks on parent rows only affect the tree
        // itself.
        if (node.cell is UI_Public.UI_TreeSubNewItem)
        {
            int nodeId = (int)node.data;
            if (currentShowType == 0)
            {
                var config = HotSingleton<ConfigTransferPetMgr>.Ins.getVO(nodeId);
                m_config = config;
            }
            else if(currentShowType == 1)
            {
                showEquipCfg = HotSingleton<ConfigTransferEquipMgr>.Ins.getVO(nodeId);
            }

            // A new selection always starts from the first monster page.
            m_pageIndex = 0;
            m_monsterIndex = 1;
            RefreshView();
        }
    }

    void onClickRight()
    {
        m_monsterIndex++;
        RefreshView();
    }

    void onClickLeft()
    {
        m_monsterIndex--;
        RefreshView();
    }


    void onClickTransferBtn()
    {
        int levelId = 0;
        int gotoX = 0, gotoZ = 0;
        if (currentShowType == 0)
        {
            levelId = m_config.mapId;
            // tranferCoordinate is read as [x, z] and passed to ChangeMap before the world map
            // window closes.
            gotoX = m_config.tranferCoordinate[0];
            gotoZ = m_config.tranferCoordinate[1];
        }
        else if(currentShowType == 1)
        {
            levelId = showEquipCfg.mapId;
            gotoX = showEquipCfg.tranferCoordinate[0];
            gotoZ = showEquipCfg.tranferCoordinate[1];
        }

        GameSceneMgr.Ins.ChangeMap(levelId, gotoX, gotoZ);
        Singleton<WindowManager>.Instance.Close<WorldMapWindow>();
    }

    /// <summary>
    /// Disposes each slot's model and empties both node pools; the next refresh after this builds
    /// fresh nodes.
    /// </summary>
    public override void Close()
    {
        for (int i = 0; i < m_monsters.Count; i++)
        {
            m_monsters[i].Destroy();
        }

        parentPool.Clear();
        subTreePool.Clear();
    }
    
}




/// <summary>
/// One monster slot in a monster strip. It wraps a UI_MonsterModelItem and shows an animated model
/// plus a name from ConfigEnemyBaseMgr.
/// </summary>
public class MapMonsterItem
{
    private UI_MonsterModelItem m_ui;
    private WorldMapWindow m_window;
    private UIModel m_model;
    public MapMonsterItem(UI_MonsterModelItem ui, WorldMapWindow _window)
    {
        m_ui = ui;
        m_window = _window;
    }

    public void Refresh(int monsterId)
    {
        var config = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(monsterId);

        // An unknown monster id leaves the slot exactly as it was, including its visibility.
        if (config == null)
            return;

        // The model is created once, through the owning window, under m_modelRoot. Later refreshes
        // only switch its skin animation.
        if (m_model == null)
        {
            m_model = m_window.AddAnimator((uint)config.petSkin, m_ui.m_modelRoot);
        }
        else
        {
            m_model.SetAnimation((uint)config.petSkin, true);
        }
        m_ui.m_name.text = FGUIUtils.GetStringByLangID(config.name);
        m_ui.visible = true;
    }

    public void Close()
    {
        m_ui.visible = false;
    }

    /// <summary>
    /// Disposes the model and clears the field, so a later Refresh creates a new one.
    /// </summary>
    public void Destroy()
    {
        m_model?.Dispose();
        m_model = null;
    }
}
