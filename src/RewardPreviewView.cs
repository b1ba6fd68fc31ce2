/*
 * Provides a reward panel inside the main draw window for one milestone box. Init finds the main
 * window and its reward view, wires the buttons, and hides the panel. Show takes the box's
 * ConfigLaijiExtraAwardVO from data[0], makes the panel visible and redraws it. LuckCardUpdate
 * also redraws it, but refreshView returns early before the first Show or while the panel is
 * hidden. Buy-again hides the panel and runs the main window's single draw, and the get button
 * requests the box reward by config id.
 */
using ILGame;
using FairyGUI;
using BrinoVex;

public class RewardPreviewView : UIViewBase
{
    private LuckCardWindow m_mainView;
    UI_LuckCard.UI_LuckCardWindow m_window;
    UI_LuckCard.UI_RewardPreviewView m_view;
    ConfigLaijiExtraAwardVO m_config;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_window = getUiWindow<UI_LuckCard.UI_LuckCardWindow>();
        // The owning LuckCardWindow is kept so that onClickBuyAgain can start a draw through it.
        m_mainView = getWindow<LuckCardWindow>();
        m_view = m_window.m_rewardView;
        initView();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.LuckCardUpdate, refreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.LuckCardUpdate, refreshView);
    }

    void initView()
    {
        m_view.m_rewardList.itemRenderer = renderListItem;
        m_view.m_rewardList.SetVirtual();
        m_view.m_rewardList.onClickItem.Add(OnClickItem);
        m_view.m_closeBtn.onClick.Add(onClickGo);
        m_view.m_goBtn.onClick.Add(onClickGo);
        m_view.m_buyAgainBtn.onClick.Add(onClickBuyAgain);
        m_view.m_getBtn.onClick.Add(onClickGetReward);
        // Calling Close at the end of setup makes the panel start hidden.
        Close();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // data must hold the box VO at index 0, because nothing here guards against missing data.
        m_config = data[0] as ConfigLaijiExtraAwardVO;
        m_view.visible = true;
        refreshView();
    }

    private void refreshView()
    {
        if (m_config == null || !m_view.visible)
        {
            return;
        }
        int curNum = HotSingleton<LuckCardModel>.Ins.LotteryCount;
        // Remaining draws are clamped at zero. A box at 50 with 35 draws shows 15 left, and with
        // 60 draws it shows 0.
        int disNum = m_config.number - curNum < 0 ? 0 : m_config.number - curNum;
        m_view.m_rewardList.numItems = m_config.award.Count;
        m_view.m_rewardState.selectedIndex = HotSingleton<LuckCardModel>.Ins.GetRewardState(m_config.id);
        // States 0 and 1 show the progress text with the current and remaining draws and leave the
        // claim button enabled. Any other state shows the alternative text and disables the
        // button.
        if (m_view.m_rewardState.selectedIndex == 1 || m_view.m_rewardState.selectedIndex == 0)
        {
            m_view.m_des.text = FGUIUtils.FormatStringByLangID(73095, curNum,disNum);
            m_view.m_getBtn.enabled = true;
        }
        else
        {
            m_view.m_des.text = FGUIUtils.FormatStringByLangID(73128);
            m_view.m_getBtn.enabled = false;
        }

    }

    private void onClickBuyAgain()
    {
        this.Close();
        m_mainView.singleCardDrawClick();
    }

    private void onClickGo()
    {
        this.Close();
    }

    void onClickGetReward()
    {
        HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqGetTimesReward(m_config.id);
    }


    /// <summary>
    /// Hiding is done only through visibility, and refreshView checks that same flag.
    /// </summary>
    public override void Close()
    {
        m_view.visible = false;
    }


    void renderListItem(int index, GObject cell)
    {
        UI_LuckCard.UI_RewardItem item = cell as UI_LuckCard.UI_RewardItem;
        UI_Public.UI_ItemPublicFrame icon = item.m_icon as UI_Public.UI_ItemPublicFrame;
        // Each award entry is a pair with the item id at index 0 and the count at index 1.
        int itemId = m_config.award[index][0];
        item.data = itemId;
        int count = m_config.award[index][1];
        FGUIUtils.ShowItemIcon(icon.m_itemIcon, FGUIUtils.GetItemIconId(itemId), IconType.PropItem);
        icon.m_num.text = count.ToString();
        icon.m_qualityCon.selectedIndex = FGUIUtils.GetItemQualityCon(itemId);
        item.m_name.text = FGUIUtils.GetItemName(itemId, false);
    }

    void OnClickItem(EventContext context)
    {
        // The cell's data holds the item id set in renderListItem, and here it is unboxed back to
        // int.
        int itemId = (int)(context.data as UI_LuckCard.UI_RewardItem).data;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(itemId, TipsType.NormalItem, context.data);
    }
}
