/*
 * Runs the main dungeon hub, where a list of copy buttons selects one of five page views keyed by
 * DungeonType. Each button's data carries its type. A click stores that type in m_curSelectType
 * and calls onCopyBtnChange. onCopyBtnChange sets the content controller, requests server data for
 * some types, and shows the matching view through refreshView. Show rebuilds the list through
 * onPageChange, binds red dots to buttons by position, and can jump to PracticeCopy or BraveLand
 * from its first argument.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using UI_Dungeon;
using UI_Public;
using BrinoVex;

public class DungeonWindow : UIBaseViewMode
{
    UI_DungeonWindow window;
    /// <summary>
    /// Dungeon types from DungeonModel, one per copy button. Their order decides which child
    /// receives which red dot in Show.
    /// </summary>
    List<DungeonType> m_btnList;
    DungeonType m_curSelectType = DungeonType.Tower;
    Dictionary<DungeonType, UIViewBase> m_pageViews;

    public override string name => "DungeonWindow";

    public override string Package => "UI_Dungeon";

    public override EUILayer UILayer => EUILayer.Middle;


    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    /// <summary>
    /// The tower page data is requested once at init, not on every Show.
    /// </summary>
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_DungeonWindow>();
        window.m_Bg.GetChild("closeButton").onClick.Add(onClickCloseBtn);
        initView();
        HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqElfTowerPage();
    }

    /// <summary>
    /// Indexes m_pageViews directly, so initView must already have filled it, or a
    /// KeyNotFoundException is thrown.
    /// </summary>
    public override void AddListener()
    {
        m_pageViews[DungeonType.Tower].AddListener();
        m_pageViews[DungeonType.PracticeCopy].AddListener();
        m_pageViews[DungeonType.ImpactFort].AddListener();
        m_pageViews[DungeonType.BraveLand].AddListener();
        m_pageViews[DungeonType.PetNature].AddListener();
    }

    public override void RemoveListener()
    {
        m_pageViews[DungeonType.Tower].RemoveListener();
        m_pageViews[DungeonType.PracticeCopy].RemoveListener();
        m_pageViews[DungeonType.ImpactFort].RemoveListener();
        m_pageViews[DungeonType.BraveLand].RemoveListener();
        m_pageViews[DungeonType.PetNature].RemoveListener();
    }
    #region private
    void initView()
    {
        m_pageViews = new Dictionary<DungeonType, UIViewBase>() {
            { DungeonType.Tower, new DungeonTowerView() },
            { DungeonType.BraveLand,new BraveLandView() },
            { DungeonType.PracticeCopy, new PractiveCopyView() },
            { DungeonType.ImpactFort, new DungeonImpactFortView() },
            { DungeonType.PetNature, new PetNatureCopyView() },
        };
        m_pageViews[DungeonType.Tower].Init(window.m_page1, this);
        m_pageViews[DungeonType.BraveLand].Init(window.m_page2);
        m_pageViews[DungeonType.PracticeCopy].Init(window.m_page3, this);
        m_pageViews[DungeonType.ImpactFort].Init(window.m_page4, this);
        m_pageViews[DungeonType.PetNature].Init(window.m_page6, this);

        window.m_pageCtrl.onChanged.Add(onPageChange);

        // The virtual list is rendered by onRenderList. Each item's data holds its DungeonType,
        // which onClickCopyBtn and Show read back.
        window.m_copyBtnList.itemRenderer = onRenderList;
        window.m_copyBtnList.SetVirtual();
        window.m_copyBtnList.onClickItem.Add(onClickCopyBtn);
        m_btnList = HotSingleton<DungeonModel>.Ins.getDungeonList();

        window.m_tipsBtn.onClick.Add(onOpenTips);

        ((GComponent)window.m_pageList).GetChildAt(1).visible = false;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Runs first so the list has items before red dots are bound to its children by index.
        onPageChange();

        if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge())
        {
            RegisterRedDot(1402, (window.m_copyBtnList.GetChildAt(2) as UI_TreeNewItem1).m_redpoint);
            RegisterRedDot(1405, (window.m_copyBtnList.GetChildAt(1) as UI_TreeNewItem1).m_redpoint);
            RegisterRedDot(1406, (window.m_copyBtnList.GetChildAt(0) as UI_TreeNewItem1).m_redpoint);
        }
        // data[0] is unboxed to int. A value of 2 selects PracticeCopy and 1 selects BraveLand, by
        // invoking the click of the button whose data matches that type. Any other value keeps the
        // Tower selection made by onPageChange.
        if (data != null && data.Length >= 1)
        {
            int type = (int)data[0];
            if (type == 2)
            {
                m_curSelectType = DungeonType.PracticeCopy;
                foreach (var child in window.m_copyBtnList.GetChildren())
                {
                    GButton btn = child as GButton;
                    var selectType = btn.data;
                    if (selectType is DungeonType && (DungeonType)selectType == DungeonType.PracticeCopy)
                    {
                        btn.onClick.Call();
                    }
                }
            }
            if (type == 1)
            {
                m_curSelectType = DungeonType.BraveLand;
                foreach (var child in window.m_copyBtnList.GetChildren())
                {
                    GButton btn = child as GButton;
                    var selectType = btn.data;
                    if (selectType is DungeonType && (DungeonType)selectType == DungeonType.BraveLand)
                    {
                        btn.onClick.Call();
                    }
                }
            }
        }
    }

    void refreshView()
    {
        if (m_pageViews.ContainsKey(m_curSelectType))
        {
            m_pageViews[m_curSelectType].Show();
        }
    }

    /// <summary>
    /// On page 0, the list is refilled from m_btnList, the first button's click is invoked and
    /// Tower becomes the selection. On any other page the list is emptied. In both cases
    /// onCopyBtnChange then switches the content.
    /// </summary>
    void onPageChange()
    {
        if (window.m_pageCtrl.selectedIndex == 0)
        {
            window.m_copyTypeCtrl.selectedIndex = 0;
            window.m_copyBtnList.numItems = m_btnList.Count;
            window.m_copyBtnList.GetChildAt(0).onClick.Call();
            m_curSelectType = DungeonType.Tower;
        }
        else
        {
            window.m_copyBtnList.numItems = 0;
        }
        onCopyBtnChange();
    }

    /// <summary>
    /// Maps the selected type to a copyTypeCtrl index: Tower 0, BraveLand 1, PracticeCopy 2,
    /// ImpactFort 3, PetNature 5, anything else 0. For PracticeCopy, ImpactFort and PetNature it
    /// also requests that page's data each time before showing the view.
    /// </summary>
    void onCopyBtnChange()
    {
        switch (m_curSelectType)
        {
            case DungeonType.Tower:
                window.m_copyTypeCtrl.selectedIndex = 0;
                break;

            case DungeonType.BraveLand:
                window.m_copyTypeCtrl.selectedIndex = 1;
                break;

            case DungeonType.PracticeCopy:
                HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqPracticeCopyPage();
                window.m_copyTypeCtrl.selectedIndex = 2;
                break;
            case DungeonType.ImpactFort:
                HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqImpactFortInfo();
                window.m_copyTypeCtrl.selectedIndex = 3;
                break;
            case DungeonType.PetNature:
                window.m_copyTypeCtrl.selectedIndex = 5;
                HotSingleton<ProxyMgr>.Ins.petProxy.ReqCharacterCopyPage();
                break;
            default:
                window.m_copyTypeCtrl.selectedIndex = 0;
                break;
        }
        refreshView();
    }

    void onRenderList(int index, GObject cell)
    {
        var item = cell as UI_TreeNewItem1;
        var dungeonType = m_btnList[index];
        // The object name is the enum member's name, for example "Tower" for DungeonType.Tower.
        item.gameObjectName = System.Enum.GetName(typeof(DungeonType), dungeonType);
        item.title = HotSingleton<DungeonModel>.Ins.getDungeonName(dungeonType);
        item.data = dungeonType;
    }

    /// <summary>
    /// Reads back the type that onRenderList stored on the clicked row.
    /// </summary>
    void onClickCopyBtn(EventContext context)
    {
        UI_TreeNewItem1 btn = context.data as UI_TreeNewItem1;
        m_curSelectType = (DungeonType)btn.data;
        onCopyBtnChange();
    }

    void skillRenderer(int index, GObject obj)
    {
    }

    /// <summary>
    /// Opens the help popup for the selected type. BraveLand, PetNature and any other type open
    /// nothing.
    /// </summary>
    void onOpenTips()
    {
        switch (m_curSelectType)
        {
            case DungeonType.Tower:
                HotSingleton<TipsMgr>.Ins.OpenPopup(29, PopupViewType.HelpTips, TipsType.NormalItem);
                break;

            case DungeonType.PracticeCopy:
                HotSingleton<TipsMgr>.Ins.OpenPopup(52, PopupViewType.HelpTips, TipsType.NormalItem);
                break;
            case DungeonType.ImpactFort:
                HotSingleton<TipsMgr>.Ins.OpenPopup(63, PopupViewType.HelpTips, TipsType.NormalItem);
                break;
            default:
                break;
        }
    }

    void onClickCloseBtn()
    {
        WindowManager.Instance.Close<DungeonWindow>();
    }
    #endregion


    /// <summary>
    /// Closes the Tower, PracticeCopy and PetNature views; the BraveLand and ImpactFort views are
    /// not closed here.
    /// </summary>
    public override void Close()
    {
        base.Close();
        m_pageViews[DungeonType.Tower].Close();
        m_pageViews[DungeonType.PracticeCopy].Close();
        m_pageViews[DungeonType.PetNature].Close();
    }
}
