/*
 * Drives the level teleport tab. A virtual list shows one row per ConfigTransferMgr entry, and
 * each row stores its config in data. A row click stores that config. The view then shows the map
 * name and pages the config's monsters three at a time in MapMonsterItem slots. The teleport
 * button checks the player's level before changing map.
 */
using ILGame;
using FairyGUI;
using Spine.Unity;
using System.Collections.Generic;
using UI_WorldMap;
using BrinoVex;

public class UpLevelPageView : UIViewBase
{
    private UI_WorldMap.UI_LevelPageView m_view;
    private WorldMapWindow m_mainWindow;
    private ConfigTransferVO m_config;
    /// <summary>
    /// Only ever set to 0 in this class, so teleport always uses the first coordinate pair.
    /// </summary>
    private int m_pageIndex;
    private List<MapMonsterItem> m_monsters;
    private int m_monsterIndex = 1;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_view = getUiWindow<UI_LevelPageView>();
        m_mainWindow = getWindow<WorldMapWindow>();
        initView();
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    void initView()
    {
        m_monsters = new List<MapMonsterItem>();
        for (int i = 0; i < m_view.m_monsterList.numChildren; i++)
        {
            var item = new MapMonsterItem(m_view.m_monsterList.GetChildAt(i) as UI_WorldMap.UI_MonsterModelItem, m_mainWindow);
            m_monsters.Add(item);
        }

        m_view.m_right.onClick.Add(onClickRight);
        m_view.m_left.onClick.Add(onClickLeft);
        m_view.m_teleportBtn.onClick.Add(onClickTransferBtn);

        // The list is virtual, so renderLevel may be called again for any index as rows scroll.
        // The renderer fills a row from its index alone.
        m_view.m_pageList.SetVirtual();
        m_view.m_pageList.onClickItem.Add(onItemClick);
        m_view.m_pageList.itemRenderer = renderLevel;
        m_view.m_pageList.numItems = HotSingleton<ConfigTransferMgr>.Ins.getCount();
        m_view.m_pageList.selectedIndex = 0;
        // Row 0 is selected and shown right away, so the tab opens with the first entry's
        // monsters.
        onClickPageBtn(ConfigTransferMgr.Ins.getVOByIndex(0));
    }

    void renderLevel(int index, GObject cell)
    {
        GButton obj = cell.asButton;

        var config = HotSingleton<ConfigTransferMgr>.Ins.getVOByIndex(index);
        obj.title = FGUIUtils.GetStringByLangID(config.mapName);
        // The config stored here is what onItemClick reads back when the row is clicked.
        obj.data = config;
    }

    void onItemClick(EventContext context)
    {
        onClickPageBtn((context.data as GComponent).data as ConfigTransferVO);
    }


    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    private void RefreshView()
    {
        m_view.m_mapName.text = FGUIUtils.GetStringByLangID(m_config.coordinateName);
        // Same three-per-page rule as the pet tab. Example with 4 monster ids on page 2: 4 > 6 is
        // false, so the count is 4 - 3 = 1 and the range starts at index 3.
        var monstersCount = m_config.monsterIds.Count > 3 * m_monsterIndex ? 3 : m_config.monsterIds.Count - 3 * (m_monsterIndex - 1);
        var ids = m_config.monsterIds.GetRange(3 * (m_monsterIndex - 1), monstersCount);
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

        m_view.m_left.visible = m_monsterIndex != 1;
        m_view.m_right.visible = m_config.monsterIds.Count > 3 * m_monsterIndex;
    }

    void onClickPageBtn(ConfigTransferVO config)
    {
        m_config = config;
        m_pageIndex = 0;
        m_monsterIndex = 1;
        RefreshView();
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
        // Below the config's level, a tip shows the required level and no map change happens.
        if (PlayerModel.Ins.GetPlayerLevel() < m_config.level)
        {
            TipsMgr.Ins.ShowLanguageTips(520497, m_config.level);
            return;
        }

        var levelId = m_config.mapId;
        var index = m_pageIndex;
        // tranferCoordinate is a list of [x, z] pairs; m_pageIndex picks the pair.
        var gotoX = m_config.tranferCoordinate[index][0];
        var gotoZ = m_config.tranferCoordinate[index][1];
        GameSceneMgr.Ins.ChangeMap(levelId, gotoX, gotoZ);
        Singleton<WindowManager>.Instance.Close<WorldMapWindow>();
    }

    /// <summary>
    /// Disposes the monster models; the list and handlers stay attached.
    /// </summary>
    public override void Close()
    {
        for (int i = 0; i < m_monsters.Count; i++)
        {
            m_monsters[i].Destroy();
        }
    }
}
