/*
 * Hosts the dungeon entry window, which has a tower page and a brave land page, each a UIViewBase
 * keyed by DungeonType in m_pageViews. Show can take the type to open in data[0]; refreshView then
 * switches the page controller and shows that page's view. Only the tower page receives listener
 * calls, and Close closes only the currently selected page.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using UI_Dungeon;
using UI_Public;
using BrinoVex;

public class DungeonEnterWindow : UIBaseViewMode
{
    UI_DungeonEnterWindow window;
    /// <summary>
    /// Kept across shows, so a Show without data reopens the last chosen page. It starts as Tower.
    /// </summary>
    DungeonType m_dungeonType = DungeonType.Tower;
    Dictionary<DungeonType, UIViewBase> m_pageViews;

    public override string name => "DungeonEnterWindow";
    public override string Package => "UI_Dungeon";
    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_DungeonEnterWindow>();
        window.m_Bg.GetChild("closeButton").onClick.Add(onClickCloseBtn);
        window.m_tipsBtn.onClick.Add(onOpenTips);

        initView();
    }
    public override void AddListener()
    {
        m_pageViews[DungeonType.Tower].AddListener();
    }

    public override void RemoveListener()
    {
        m_pageViews[DungeonType.Tower].RemoveListener();
    }

    #region private
    /// <summary>
    /// The tower view gets this window as a second argument, while the brave land view only gets
    /// its page component.
    /// </summary>
    void initView()
    {
        m_pageViews = new Dictionary<DungeonType, UIViewBase>() {
            { DungeonType.Tower, new TowerEnterView() },
            { DungeonType.BraveLand,new BraveLandEnterView() },
        };
        m_pageViews[DungeonType.Tower].Init(window.m_page1, this);
        m_pageViews[DungeonType.BraveLand].Init(window.m_page2);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length > 0)
        {
            m_dungeonType = (DungeonType)data[0];
        }
        refreshView();
    }

    void refreshView()
    {
        // The controller index is the enum's integer value, so the controller's page order must
        // follow DungeonType's numbering.
        window.m_enterTypeCtrl.selectedIndex = (int)m_dungeonType;
        window.m_tipsBtn.visible = m_dungeonType == DungeonType.Tower;

        // Any type other than Tower or BraveLand has no view here and only switches the
        // controller.
        if (m_pageViews.ContainsKey(m_dungeonType))
        {
            m_pageViews[m_dungeonType].Show();
        }
    }

    /// <summary>
    /// Only Tower opens a help popup, which matches the tips button being visible only for Tower.
    /// </summary>
    void onOpenTips()
    {
        switch (m_dungeonType)
        {
            case DungeonType.Tower:
                HotSingleton<TipsMgr>.Ins.OpenPopup(29, PopupViewType.HelpTips, TipsType.NormalItem);
                break;

            default:
                break;
        }
    }



    void onClickCloseBtn()
    {
        WindowManager.Instance.Close<DungeonEnterWindow>();
    }
    #endregion


    public override void Close()
    {
        base.Close();

        if (m_pageViews.ContainsKey(m_dungeonType))
        {
            m_pageViews[m_dungeonType].Close();
        }
    }
}
