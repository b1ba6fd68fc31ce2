/*
 * Drives the village page of the world map. initView wires six world points (world1–world6, config
 * ids 1–6) and four fixed village buttons, n101–n104. Those four come from
 * ConfigTransferVillageMgr indexes 14–17. pageChange switches between the world overview and the
 * zoomed map. On the zoomed map, occupancy data is requested and updateManorOccupy writes it onto
 * the four fixed buttons. Clicking a world point fills buttons n1–n14 with that world's scenes.
 * Any village button click teleports to the village stored in the button's data.
 */
using ILGame;
using FairyGUI;
using Spine.Unity;
using System;
using System.Collections.Generic;
using UI_WorldMap;
using BrinoVex;

public class VillagePageView : UIViewBase
{
    /// <summary>
    /// Index of the first village config with a fixed button. Indexes 14 to 17 map to buttons n101
    /// to n104; for example, index 15 gives "n" + (15 - 14 + 101) = n102.
    /// </summary>
    private const int maxSmallIndex = 14;

    private UI_WorldMap.UI_WorldPageView m_view;
    private int m_pageIndex;
    private List<UI_WorldNamePoint> m_worldPoint;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_WorldPageView>();
        initView();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.Family_ManorOccupy_Update, updateManorOccupy);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Family_ManorOccupy_Update, updateManorOccupy);
    }

    void updateManorOccupy()
    {
        // For each fixed village, the occupancy record is looked up by the map id that
        // ConfigHamletMgr shows for it. Villages with no record keep their current display.
        for (int i = maxSmallIndex; i < maxSmallIndex + 4; i++)
        {
            var transferVillageConfig = HotSingleton<ConfigTransferVillageMgr>.Ins.getVOByIndex(i);
            var manorOccupyInfo = HotSingleton<FamilyMoedl>.Ins.getFamilyManorOccupyDataList(HotSingleton<ConfigHamletMgr>.Ins.getShowMapId(transferVillageConfig.mapId));
            if (manorOccupyInfo != null)
            {
                var tempPointName = string.Format("n{0}", i - maxSmallIndex + 101);
                var templevelPointNode = m_view.GetChild(tempPointName) as UI_VillageName;
                // FamilyId 0 means unoccupied, which is controller page 1. Occupied villages use
                // page 2 and show the family, server and day count.
                if (manorOccupyInfo.FamilyId != 0)
                {
                    templevelPointNode.m_isShowOccupy.selectedIndex = 2;
                    templevelPointNode.m_familyName.text = manorOccupyInfo.FamilyName;
                    templevelPointNode.m_serverName.text = manorOccupyInfo.ServerName;
                    templevelPointNode.m_day.SetVar("num", manorOccupyInfo.Day.ToString()).FlushVars();
                }
                else
                {
                    templevelPointNode.m_isShowOccupy.selectedIndex = 1;
                }
            }
        }
    }

    void initView()
    {
        m_worldPoint = new List<UI_WorldNamePoint>();

        for (int i = 0; i < 6; i++)
        {
            var tempIndex = i + 1;
            var pointName = string.Format("world{0}", tempIndex);
            GButton node = m_view.GetChild(pointName)?.asButton;

            var config = HotSingleton<ConfigWorldMgr>.Ins.getVO(tempIndex);
            if (node != null)
            {
                // config is declared inside the loop, so each click handler keeps its own world
                // config.
                node.onClick.Add(() =>
                {
                    onClickWorldPoint(config);
                });
            }

            var worldNamePoint = string.Format("worldName{0}", tempIndex);
            var worldPointTitle = m_view.GetChild(worldNamePoint) as UI_WorldMap.UI_WorldNamePoint;
            worldPointTitle.text = FGUIUtils.GetStringByLangID(config.name);
            m_worldPoint.Add(worldPointTitle);
        }

        for (int i = maxSmallIndex; i < maxSmallIndex + 4; i++)
        {
            var pointName = string.Format("n{0}", i - maxSmallIndex + 101);
            GButton node = m_view.GetChild(pointName).asButton;
            
            var transferVillageConfig = HotSingleton<ConfigTransferVillageMgr>.Ins.getVOByIndex(i);

            node.text = FGUIUtils.GetStringByLangID(transferVillageConfig.coordinateName);
            // Every fixed village starts in the unoccupied state until occupancy data arrives.
            node.GetController("isShowOccupy").selectedIndex = 1;
            node.data = transferVillageConfig;
            node.onClick.Add(onClickMapPointItem);
        }

        m_view.m_goBackBtn.onClick.Add(onClickGoBornPoint);
        m_view.m_returnWorldBtn.onClick.Add(returnWorldMap);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    public void pageChange(int index)
    {
        // Only index 1 selects controller page 1; indexes 0 and 2 both select page 0.
        m_pageIndex = index == 1 ? 1 : 0;


        m_view.m_pageCtrl.selectedIndex = m_pageIndex;

        if (index == 0)
        {
            m_view.m_showWorldName.selectedIndex = 1;

            m_view.m_zoomInMap.selectedIndex = 0;

            showPlacePoint(0);
        }
        else if (index == 2)
        {
            // Index 2 acts as a click on world1, so the zoomed map for world config 1 opens as if
            // the player had clicked it.
            m_view.GetChild("world1")?.asButton.onClick?.Call();
        }
        else
        {
            m_view.m_zoomInMap.selectedIndex = 1;
            m_view.m_showWorldName.selectedIndex = 0;
            // Shows the zoomed map and requests occupancy. The fixed village labels change in
            // updateManorOccupy when Family_ManorOccupy_Update is dispatched.
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyHamletOccupy();
        }
    }

    /// <summary>
    /// Highlights world point index and clears the others. The map name comes from the config at
    /// index + 1; it is blanked when that config is missing or has no scenes.
    /// </summary>
    private void showPlacePoint(int index)
    {
        for (int i = 0; i < m_worldPoint.Count; i++)
        {
            if (i == index)
            {
                m_worldPoint[i].m_shopPoint.selectedIndex = 1;
            }
            else
            {
                m_worldPoint[i].m_shopPoint.selectedIndex = 0;
            }
        }

        var config = ConfigWorldMgr.Ins.getVOByIndex(index + 1);
        if (config != null && config.scene.Count > 0)
        {
            m_view.m_mapName.text = FGUIUtils.GetStringByLangID(config.name);
        }
        else
        {
            m_view.m_mapName.text = "";
        }
    }

    void onClickWorldPoint(ConfigWorldVO config)
    {
        // World points respond only on page 0.
        if (m_pageIndex != 0)
            return;

        if (config.scene.Count <= 0)
        {
            TipsMgr.Ins.ShowLanguageTips(150049);
            return;
        }

        // The zoom controller page equals the world config id, so a world is shown only when the
        // controller has that many pages.
        if (m_view.m_zoomInMap.pageCount > config.id)
        {
            m_view.m_zoomInMap.selectedIndex = config.id;
            m_view.m_mapName.text = FGUIUtils.GetStringByLangID(config.name);
            // Buttons n1 to n14 take the world's scenes in order. Buttons without a scene, or
            // whose scene has no village config, are hidden.
            for (int i = 0; i < maxVillage; i++)
            {
                var pointName = string.Format("n{0}", i + 1);
                GButton node = m_view.GetChild(pointName).asButton;
                if (config.scene.Count > i)
                {
                    node.visible = true;
                    var mapId = config.scene[i];
                    var transferVillageConfig = ConfigTransferVillageMgr.Ins.getVOByMapId(mapId);
                    if (transferVillageConfig != null)
                    {
                        node.SetPosition(transferVillageConfig.buttonSite[0], transferVillageConfig.buttonSite[1], 0f);
                        node.text = FGUIUtils.GetStringByLangID(transferVillageConfig.coordinateName);
                        node.data = transferVillageConfig;
                    }
                    else
                    {
                        node.text = "";
                        node.visible = false;
                    }
                }
                else
                {
                    node.visible = false;
                }
                node.onClick.Add(onClickMapPointItem);
            }
        }

        m_view.m_showWorldName.selectedIndex = 0;
    }

    void onClickMapPointItem(EventContext obj)
    {
        // The village config comes from the clicked button's data, set in initView or
        // onClickWorldPoint. tranferCoordinate is read as [x, z].
        var transferVillageConfig = (obj.sender as GButton).data as ConfigTransferVillageVO;
        var levelId = transferVillageConfig.mapId;
        var gotoX = transferVillageConfig.tranferCoordinate[0];
        var gotoZ = transferVillageConfig.tranferCoordinate[1];
        GameSceneMgr.Ins.ChangeMap(levelId, gotoX, gotoZ);
        Singleton<WindowManager>.Instance.Close<WorldMapWindow>();
    }

    void onClickGoBornPoint()
    {
        var birthplace = PlayerModel.Ins.PlayerData.Birthplace;
        // The map changes only if the birthplace scene has at least one teleporter, and its first
        // entry gives x and z. The window still closes when there is none.
        if (birthplace > 0)
        {
            var sceneConfig = ConfigSceneMgr.Ins.getVO(birthplace);
            if (sceneConfig != null && sceneConfig.teleporter.Count > 0)
            {
                var teleportX = sceneConfig.teleporter[0][0];
                var teleportZ = sceneConfig.teleporter[0][1];
                GameSceneMgr.Ins.ChangeMap(birthplace, teleportX, teleportZ);
            }

            Singleton<WindowManager>.Instance.Close<WorldMapWindow>();
        }
    }

    /// <summary>
    /// Returns to the world overview and shows the world names again.
    /// </summary>
    void returnWorldMap()
    {
        m_view.m_zoomInMap.selectedIndex = 0;
        m_view.m_showWorldName.selectedIndex = 1;
    }

    public override void Close()
    {

    }
    /// <summary>
    /// Number of n1–n14 scene buttons filled per world in onClickWorldPoint.
    /// </summary>
    private int maxVillage = 14;
}
