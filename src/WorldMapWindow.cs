/*
 * Hosts the world map window in the UI_WorldMap package, with UI_Public as a dependency. Init
 * creates four sub-views: village, level, catch-pet and big map, each on its own child component.
 * The window's page controller decides which sub-view is shown. Listener setup, teardown and
 * destruction are passed on to every sub-view. Show picks the starting page from its first
 * argument. The map button switches between the big map and the village page.
 */
using ILGame;
using FairyGUI;
using System;
using System.Collections.Generic;
using UI_WorldMap;
using BrinoVex;

public class WorldMapWindow : UIBaseViewMode
{
    public override string name { get { return "WorldMapWindow"; } }

    public override string Package
    {
        get { return "UI_WorldMap"; }
    }

    UI_WorldMapWindow window;

    VillagePageView m_villageView;
    UpLevelPageView m_levelView;
    CatchPetPageView m_catchPetView;
    BigWorldMap m_bigWorldMap;

    /// <summary>
    /// 0 shows the big map and 1 shows the village page; the map button toggles between them.
    /// </summary>
    int currentMapType;

    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var result = new List<string>();
            result.Add("UI_Public");
            return result;
        }
    }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_WorldMapWindow>();
        initView();
    }

    void initView()
    {
        (window.m_BgFrame as UI_Public.UI_BgPublicView).m_closeButton.onClick.Add(onClickCloseBtn);

        m_villageView = new VillagePageView();
        m_villageView.Init(window.m_worldPage);

        m_levelView = new UpLevelPageView();
        m_levelView.Init(window.m_levelPage, this);

        m_catchPetView = new CatchPetPageView();
        m_catchPetView.Init(window.m_catchPetPage, this);

        m_bigWorldMap = new BigWorldMap();
        m_bigWorldMap.Init(window.m_bigMapView,this);


        window.m_pageCtrl.onChanged.Add(onPageChange);

        window.m_btnMap.onClick.Add(onMapBtnClick);
    }

    public override void AddListener()
    {
        m_villageView?.AddListener();
        m_levelView?.AddListener();
        m_catchPetView?.AddListener();
        m_bigWorldMap?.AddListener();
        // The window closes itself when ShowBattleView is dispatched.
        EventDispatcher.AddEventListener(EventID.ShowBattleView, onClickCloseBtn);
    }

    public override void RemoveListener()
    {
        m_villageView?.RemoveListener();
        m_levelView?.RemoveListener();
        m_catchPetView?.RemoveListener();
        m_bigWorldMap?.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, onClickCloseBtn);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // With no argument the window opens on controller page 0. Otherwise data[0] is converted
        // to the page index.
        int showType = 0;
        if (data != null && data.Length >= 1)
        {
            showType = Convert.ToInt32(data[0]);
        }
        window.m_pageCtrl.selectedIndex = showType;
        // onPageChange runs directly after setting the page, so the sub-view for the starting page
        // is prepared on every Show.
        onPageChange();
    }

    void onMapBtnClick()
    {
       currentMapType = currentMapType == 0 ? 1 : 0;
       refreshMap();
    }

    void refreshMap()
    {
        if (currentMapType == 0)
        {
            window.m_bigMapView.visible = true;
            window.m_worldPage.visible = false;
            m_bigWorldMap.Show(0);
        }
        else 
        {
            window.m_bigMapView.visible = false;
            window.m_worldPage.visible = true;
            // Passing 2 makes the village view open world config 1 on its zoomed map.
            m_villageView.pageChange(2);
        }
    }


    void onPageChange()
    {
        if (window.m_pageCtrl.selectedIndex == (int)WorldMapPageType.VillageType)
        {
            window.m_worldPage.visible = true;
            // The village page shows the world page component and hands the LargerMapType value to
            // pageChange.
            m_villageView.pageChange((int)WorldMapPageType.LargerMapType);
        }
        else if(window.m_pageCtrl.selectedIndex == (int)WorldMapPageType.WorldMap)
        {
            // Selecting the world map page always starts on the big map.
            currentMapType = 0;
            refreshMap();
        }
        else if (window.m_pageCtrl.selectedIndex == (int)WorldMapPageType.MonsterMap)
        {
            // The monster page and the equipment page share one view, switched by mode 0 or 1.
            m_catchPetView.Show(0);
        }
        else if(window.m_pageCtrl.selectedIndex == (int)WorldMapPageType.EquipMap)
        {
            m_catchPetView.Show(1);
        }
    }

    void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<WorldMapWindow>();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Sub-views are closed after the base teardown; the level and catch-pet views dispose
        // their monster models here.
        m_levelView?.Close();
        m_catchPetView?.Close();
        m_bigWorldMap?.Close();
        m_villageView?.Close();
    }
}
