/*
 * Shows a running damage readout during a dungeon battle, using one page for the tower dungeon and
 * another for the family boss. Show records the dungeon type and passes the first payload to
 * updateData. The Dungeon_BattleInfo_Update event also calls updateData. That method caches the
 * typed damage message and redraws the page for the stored type. Battle show and hide events
 * switch pages or close the window, and the listeners are paired in AddListener and
 * RemoveListener.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;

using UnityEngine.Events;
using UI_Dungeon;
using ILGame;
using BrinoVex;

public class BattleDungeonInfoWindow : UIWindowBase
{
    UI_BattleDungeonInfoWindow window;

    private DungeonType m_dungeonType;
    /// <summary>
    /// Only one of these two caches is filled for a given dungeon type, and refreshViewData reads
    /// only the one that matches m_dungeonType.
    /// </summary>
    private AckElfTowerHurt m_towerHurtInfo;
    private AckFamilyBossHurt m_familyBossHurtInfo;
    public override string name
    {
        get { return "BattleDungeonInfoWindow"; }
    }
    public override string Package
    {
        get
        {
            return "UI_Dungeon";
        }
    }
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Middle;
        }
    }
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    public override List<string> DependPackageList
    {
        get
        {
            List<string> depPkg = new List<string>();
            depPkg.Add("UI_Public");
            return depPkg;
        }
    }

    /// <summary>
    /// The window's draw order is one above the base value, which places it just over windows that
    /// use the default order.
    /// </summary>
    public override int sortOrder
    {
        get
        {
            return base.sortOrder + 1;
        }

    }
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_BattleDungeonInfoWindow>();
        initView();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ShowBattleView, enterBattleNotice);
        EventDispatcher.AddEventListener(EventID.HideBattleView, exitBattleNotice);
        EventDispatcher.AddEventListener<DungeonData>(EventID.Dungeon_BattleInfo_Update, updateData);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, enterBattleNotice);
        EventDispatcher.RemoveEventListener(EventID.HideBattleView, exitBattleNotice);
        EventDispatcher.RemoveEventListener<DungeonData>(EventID.Dungeon_BattleInfo_Update, updateData);
    }
    void initView()
    {

    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Page 0 is the neutral page and stays selected when the payload is empty or the type is
        // neither tower nor family boss.
        window.m_pageCtrl.selectedIndex = 0;

        if (data != null && data.Length > 0)
        {
            DungeonData dungeonData = data[0] as DungeonData;
            // The type is set only here. Later event updates cache data by their own m_type but
            // are drawn according to this stored type.
            m_dungeonType = dungeonData.m_type;
          
           
          
            updateData(dungeonData);
        }
    }

    void refreshViewData()
    {
        // Page 1 shows tower damage and its rank. The return keeps the family boss branch from
        // running afterwards.
        if (m_dungeonType == DungeonType.Tower)
        {
            window.m_pageCtrl.selectedIndex = 1;
            window.m_page1.m_hurt.text = m_towerHurtInfo.Hurt.ToString();
            // The config manager turns the raw damage value into a rank, and that rank is used
            // directly as the controller index.
            window.m_page1.m_hurtLevel.selectedIndex = HotSingleton<ConfigElfAwardMgr>.Ins.getHurtRankLevel(m_towerHurtInfo.Hurt);

            return;
        }
      
        if (m_dungeonType == DungeonType.FamilyBoss)
        {
            window.m_pageCtrl.selectedIndex = 2;
            window.m_page2.m_hurt.text = m_familyBossHurtInfo.Hurt.ToString();
        }

    }
    /// <summary>
    /// The payload's m_type decides which damage cache to replace, and the screen is redrawn right
    /// after.
    /// </summary>
    void updateData(DungeonData data)
    {
        if(data.m_type == DungeonType.Tower && data.m_type == DungeonType.Tower)
        {
            m_towerHurtInfo = data.m_data as AckElfTowerHurt;
        }else if(data.m_type == DungeonType.FamilyBoss && data.m_type == DungeonType.FamilyBoss)
        {
            m_familyBossHurtInfo = data.m_data as AckFamilyBossHurt;
        }

        refreshViewData();
    }
    /// <summary>
    /// When the battle view comes back, the page is restored from the stored type without changing
    /// the cached damage values.
    /// </summary>
    void enterBattleNotice()
    {
        window.m_pageCtrl.selectedIndex = 0;
        if(m_dungeonType == DungeonType.Tower)
        {
            window.m_pageCtrl.selectedIndex = 1;
        }
       
        if (m_dungeonType == DungeonType.FamilyBoss)
        {
            window.m_pageCtrl.selectedIndex = 2;
        }
    }

    void exitBattleNotice()
    {
        WindowManager.Instance.Close<BattleDungeonInfoWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
