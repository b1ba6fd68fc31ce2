/*
 * Hosts the tabbed reward window. Init wires the close button and resource bar, then creates
 * WarMakesView and LimitActivitiesWarMakesView on the same UI. It also hides tab buttons whose
 * activity is absent and binds each tab's red point. Clicking a tab shows WarMakesView with the
 * tab's pass type, or the other view for the level tab. Show opens the tab at an int index passed
 * in data, or else the first tab. Activity updates re-run the tab visibility check, and listener
 * and close calls are forwarded to both sub-views.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Public;
using UI_WarMakes;
using Zero;
using BrinoVex;

public class WarMakesWindow : UIBaseViewMode
{
    private UI_WarMakesWindow window;
    private WarMakesView warMakesView;
    private LimitActivitiesWarMakesView warMakesView1;

    public override string name { get => "WarMakesWindow"; }
    public override string Package { get => "UI_WarMakes"; }

    public override List<string> DependPackageList
    {
        get
        {
            var Dependency = new List<string>();
            Dependency.Add("UI_Public");
            Dependency.Add("UI_Activitys");
            return Dependency;
        }
    }

    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    UI_Public.UI_ActivityBgNewView bagView;
    public override void Init()
    {
        window = getUiWindow<UI_WarMakesWindow>();
        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        bagView = window.m_Bg as UI_Public.UI_ActivityBgNewView;
        InitResource(bagView.m_cnt_resource);
        // WarMakesView.Init finds this window as its host, so the view binds to this window's
        // panel and item display.
        warMakesView = new WarMakesView();
        warMakesView.Init(window, this);
        // Visibility follows ActivityModel.HasActivity for four tabs. The levelWarMakes tab is not
        // changed here.
        RefreshBtns();
        window.m_list_btns.onClickItem.Add(tagButtonClick);
        // Each tab's red point is bound to a red-dot id through RegisterRedDot.
        initRedDots();
        warMakesView1 = new LimitActivitiesWarMakesView();
        warMakesView1.Init(window, this);
    }


    private void RefreshBtns()
    {
        window.m_list_btns.GetChild("meltedWar").visible = ActivityModel.Ins.HasActivity(ActivityType.MeltedWar);
        window.m_list_btns.GetChild("rebirthWar").visible = ActivityModel.Ins.HasActivity(ActivityType.RebirthWar);
        window.m_list_btns.GetChild("laijiWar").visible = ActivityModel.Ins.HasActivity(ActivityType.LaiJiWar);
        window.m_list_btns.GetChild("loginWar").visible = ActivityModel.Ins.HasActivity(ActivityType.LoginWar);
    }

    private void initRedDots()
    {
        RegisterRedDot(481, (window.m_list_btns.GetChild("meltedWar") as UI_tagButton_02).m_redPoint);
        RegisterRedDot(482, (window.m_list_btns.GetChild("rebirthWar") as UI_tagButton_02).m_redPoint);
        RegisterRedDot(486, (window.m_list_btns.GetChild("laijiWar") as UI_tagButton_02).m_redPoint);
        RegisterRedDot(492, (window.m_list_btns.GetChild("loginWar") as UI_tagButton_02).m_redPoint);
        RegisterRedDot(427, (window.m_list_btns.GetChild("levelWarMakes") as UI_tagButton_02).m_redPoint);
    }

    private void tagButtonClick(EventContext context)
    {
        // The button name at the tab controller's selected index chooses the view. This relies on
        // the button names in the UI matching these cases.
        var str = window.m_list_btns.GetChildAt(window.m_tageCon.selectedIndex).name;
        switch (str)
        {
            case "meltedWar":
                warMakesView.Show((int)ConfigWarMakesType.ExpType);
                break;
            case "rebirthWar":
                warMakesView.Show((int)ConfigWarMakesType.Exp2Type);
                break;
            case "laijiWar":
                warMakesView.Show((int)ConfigWarMakesType.DoingCase);
                break;
            case "loginWar":
                warMakesView.Show((int)ConfigWarMakesType.DoingCase2);
                break;
            case "levelWarMakes":
                warMakesView1.Show();
                break;
        }
    }




    public override void Show(params object[] data)
    {
        base.Show(data);
        var index = 0;
        if (data != null && data.Length > 0)
        {
            if (data[0] is int)
            {
                index = (int) data[0];
                // The int is a child index in m_list_btns. Clicking that child goes through
                // tagButtonClick, which shows the matching sub-view.
                window.m_list_btns.GetChildAt(index).onClick.Call();
                return;
            }
        }
        // Without an int argument, the first tab is opened.
        window.m_list_btns.GetChildAt(0).onClick.Call();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, RefreshBtns);
        // Sub-view listeners are attached together with the window's own, so activity updates
        // refresh both the tab visibility and the open panel.
        warMakesView?.AddListener();
        warMakesView1.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, RefreshBtns);
        warMakesView?.RemoveListener();
        warMakesView1?.RemoveListener();
    }

    public override void Close()
    {
        base.Close();
        // Closes both sub-views after the window itself closes.
        warMakesView.Close();
        warMakesView1?.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    //关闭按钮点击
    void closeButtonClick()
    {
        // Closing goes through WindowManager rather than Close directly, so the manager's
        // lifecycle handling applies.
        WindowManager.Instance.Close<WarMakesWindow>();
    }

}
