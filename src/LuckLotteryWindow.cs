/*
 * Hosts two tab views, lottery and pig, inside one window and routes the tab controller to them.
 * Init builds both sub-views against this window. Listener registration and Close are forwarded to
 * both, while Show and tab changes call Show only on the view for the selected tab. A separate
 * controller toggles the pig tips panel.
 */
using ILGame;
using System.Collections.Generic;
using FairyGUI;
using UI_LuckLottery;
using Zero;
using BrinoVex;

public class LuckLotteryWindow : UIBaseViewMode
{
    private UI_LuckLotteryWindow window;
    private LuckLotteryView lotteryView;

    private LuckLotteryPigView pigView;
    public override string name => "LuckLotteryWindow";

    public override string Package => "UI_LuckLottery";

    // 依赖的包
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override void Init()
    {
        base.Init();

        window = getUiWindow<UI_LuckLotteryWindow>();
        UI_Public.UI_ActivityBgView adaptive = window.m_Bg as UI_Public.UI_ActivityBgView;
        AddBlackView();
        InitResource(adaptive.m_cnt_resource);
        SetCloseBtn((window.m_Bg.GetChild("closeButton") as GComponent));

        window.m_tagListCon.onChanged.Add(tagChanged);
        lotteryView = new LuckLotteryView();
        // Passing this lets the sub-view fetch this window through getWindow.
        lotteryView.Init(window, this);

        pigView = new LuckLotteryPigView();
        pigView.Init(window, this);
        window.m_pigTouch.onClick.Add(pigTouchClick);
        window.m_LuckLotteryPigView.m_tipsBtn.onClick.Add(setPigTipsShow);
        window.m_pigTitle.title = FGUIUtils.FormatStringByLangID(61063);
    }

    public override void AddListener()
    {
        base.AddListener();
        lotteryView.AddListener();
        pigView.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        lotteryView.RemoveListener();
        pigView.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Called on every Show, so reopening the window reloads whichever tab is selected.
        tagChanged();
    }

    private void tagChanged()
    {
        // Index 0 picks the lottery view, and any other index picks the pig view.
        if (window.m_tagListCon.selectedIndex == 0)
        {
            lotteryView.Show();
        }
        else {
            pigView.Show();
        }
    }

    private void pigTouchClick() {
        // Touching the pig area sets the tips controller to 0. setPigTipsShow sets it to 1.
        window.m_isShowPigTips.selectedIndex = 0;
    }

    public void setPigTipsShow() {
        window.m_isShowPigTips.selectedIndex = 1;
    }

    public override void Close()
    {
        base.Close();
        // Both sub-views are closed even if only one was shown, which stops the lottery view's
        // timers.
        lotteryView.Close();
        pigView.Close();
    }
}
