/*
 * Hosts two tabbed panels, warMakes and shop, in one activity window; each tab is visible only
 * while its activity exists. Init builds both subviews against the same window and routes list
 * clicks to tagButtonClick. tagButtonClick reads the tab controller's selected index and shows the
 * subview that matches the button's name. Show starts on tab 0, and RefreshBtns moves to the first
 * visible tab when the current one is hidden; RefreshBtns also runs on each ACTIVITY_COMMON_UPDATE
 * event. Listener add/remove and Close are passed on to both subviews.
 */
using FairyGUI;
using UI_WarMakes;
using BrinoVex;
using ILGame;
using System.Collections.Generic;
using UI_Public;

public class CarefullySelectWindow : UIBaseViewMode
{
    public override string name => "CarefullySelectWindow";
    public override string Package => "UI_WarMakes";

    public override List<string> DependPackageList => new List<string>() { "UI_Public" };
    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    private UI_CarefullySelectWindow window;
    private WarMakesView warMakesView;
    private CarefullySelectQuotaGiftView carefullySelectQuotaGiftView;
    private UI_Public.UI_ActivityBgNewView bagView;

    private int nowIndex;
    /// <summary>
    /// The subviews are created before red dots are registered and before any tab can be clicked,
    /// because tagButtonClick uses them.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_CarefullySelectWindow>();
        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        bagView = window.m_Bg as UI_ActivityBgNewView;
        InitResource(bagView.m_cnt_resource);
        warMakesView = new WarMakesView();
        warMakesView.Init(window, this);
        carefullySelectQuotaGiftView = new CarefullySelectQuotaGiftView();
        carefullySelectQuotaGiftView.Init(window, this);
        window.m_list_btns.onClickItem.Add(tagButtonClick);
        initRedDots();
    }

    /// <summary>
    /// Invoking onClick on the first visible button acts as a tap, so the panel shown follows the
    /// visible tabs; if every tab is hidden, nothing is clicked.
    /// </summary>
    private void RefreshBtns()
    {
        window.m_list_btns.GetChild("warMakes").visible = ActivityModel.Ins.HasActivity(ActivityType.CarefullySelectWarMakes);
        window.m_list_btns.GetChild("shop").visible = ActivityModel.Ins.HasActivity(ActivityType.CarefullySelectShop);
        if (!window.m_list_btns.GetChildAt(nowIndex).visible)
        {
            for (int i = 0; i < window.m_list_btns.numChildren; i++)
            {
                if (window.m_list_btns.GetChildAt(i).visible)
                {
                    window.m_list_btns.GetChildAt(i).onClick.Call();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Buttons are found by child name and cast to UI_tagButton_02, so both tab buttons must keep
    /// these names and that type.
    /// </summary>
    void initRedDots()
    {
        RegisterRedDot(1601, ((UI_tagButton_02)window.m_list_btns.GetChild("warMakes")).m_redPoint);
        RegisterRedDot(1602, ((UI_tagButton_02)window.m_list_btns.GetChild("shop")).m_redPoint);
    }

    /// <summary>
    /// Takes the tab from the controller index rather than the event sender; button names other
    /// than warMakes and shop do nothing.
    /// </summary>
    void tagButtonClick(EventContext context)
    {
        GObject btn = window.m_list_btns.GetChildAt(window.m_tagCon.selectedIndex);
        nowIndex = window.m_tagCon.selectedIndex;
        switch (btn.name)
        {
            case "warMakes":
                warMakesView.Show((int)ShopType.CarefullySelectWarMakes);
                break;
            case "shop":
                carefullySelectQuotaGiftView.Show();
                break;
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        nowIndex = 0;
        RefreshBtns();

        // When tab 0 is visible, RefreshBtns leaves it alone, and this click opens its panel.
        if (window.m_list_btns.GetChildAt(nowIndex).visible)
        {
            window.m_list_btns.GetChildAt(nowIndex).onClick.Call();
        }
    }

    /// <summary>
    /// The null-conditional calls skip any subview that Init has not created yet.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, RefreshBtns);
        warMakesView?.AddListener();
        carefullySelectQuotaGiftView?.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, RefreshBtns);
        warMakesView?.RemoveListener();
        carefullySelectQuotaGiftView?.RemoveListener();
    }

    /// <summary>
    /// The base close runs first, then each subview's; the quota view stops its timer in its own
    /// Close.
    /// </summary>
    public override void Close()
    {
        base.Close();
        warMakesView.Close();
        carefullySelectQuotaGiftView.Close();

    }
    public override void OnDestroy()
    {
        base.OnDestroy();

    }


    private void closeButtonClick()
    {
        WindowManager.Instance.Close<CarefullySelectWindow>();
    }
}
