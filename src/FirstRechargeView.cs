/*
 * Runs the first-recharge panel, which has two tabs. Each tab maps to one FirstRecharge activity,
 * taken in ascending ConfigId order. Show resets the selection and calls CommonUpdate, which
 * refetches and sorts the activities before UpdateView draws the selected tab's reward list, model
 * preview and recharge button. Tab clicks change mCurIndex, and the arrows change mCurModelIndex;
 * both redraw. The recharge button opens the recharge window, claims the reward, or does nothing,
 * depending on the reward state.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_Activitys;
using BrinoVex;
using ILGame;

public class FirstRechargeView : UIViewBase
{
    private UI_Activitys.UI_LimitActivitiesWindow m_window;
    private LimitActivitiesWindow activitiesWindow;
    UI_Activitys.UI_FirstRechargeView rechargeView;
    private ILGame.UIModel mModel;
    private int mCurIndex;
    private int mCurModelIndex;
    private int mCurModel;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);

        m_window = getUiWindow<UI_LimitActivitiesWindow>();
        activitiesWindow = getWindow<LimitActivitiesWindow>();
        rechargeView = m_window.m_FirstRechargeView;

        rechargeView.m_list_reward.itemRenderer = RenderRewardItem;
        rechargeView.m_list_btns.onClickItem.Add(OnClickBtnsItem);

        // Clears the data on both tab items.
        rechargeView.m_list_btns.GetChildAt(0).data = null;
        rechargeView.m_list_btns.GetChildAt(1).data = null;

        rechargeView.m_btn_recharge.onClick.Add(OnClickRecharge);
        rechargeView.m_btn_left.onClick.Add(OnClickLeft);
        rechargeView.m_btn_right.onClick.Add(OnClickRight);

        mModel = activitiesWindow.AddAnimator(100005, rechargeView.m_cnt_model);
    }

    void OnClose()
    {

    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, CommonUpdate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, CommonUpdate);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        SetTagBtnRedPoint();
        // Showing the panel always resets to the first tab and to its first model.
        mCurIndex = rechargeView.m_list_btns.selectedIndex = 0;
        mCurModelIndex = 0;
        CommonUpdate();
    }

    void SetTagBtnRedPoint()
    {
        // Registers one red dot id for each tab item's redpoint.
        activitiesWindow.RegisterRedDot(471, (rechargeView.m_list_btns.GetChildAt(0) as UI_Public.UI_TreeNewItem1).m_redpoint);
        activitiesWindow.RegisterRedDot(472, (rechargeView.m_list_btns.GetChildAt(1) as UI_Public.UI_TreeNewItem1).m_redpoint);
    }

    public override void Close()
    {
        base.Close();
    }

    public void CommonUpdate()
    {
        mActivityInfos = HotSingleton<ActivityModel>.Ins.GetActivitiesByType(ILGame.ActivityType.FirstRecharge);

        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;

        // The sort keeps tab index i matched to the activity with the i-th smallest ConfigId.
        mActivityInfos.Sort((a, b) => a.ConfigId - b.ConfigId);

        UpdateView();
    }

    void UpdateView()
    {
        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;

        // One reward cell per entry of the selected activity's RewardList. RenderRewardItem fills
        // each cell.
        rechargeView.m_list_reward.numItems = mActivityInfos[mCurIndex].RewardList.Count;

        // Model ids are strings from Ext2. An entry that does not parse becomes 0, so no animation
        // is set.
        int.TryParse(ModelList()[mCurModelIndex], out mCurModel);
        if (mCurModel > 0)
        {
            mModel.SetAnimation((uint)mCurModel, true);
        }
        int payID = 0;
        // Ext1 holds the pay ID whose ConfigPayVO supplies the prices on the button.
        int.TryParse(mActivityInfos[mCurIndex].Ext1, out payID);
        ConfigPayVO configPayVO = HotSingleton<ConfigPayMgr>.Ins.getVO(payID);
        switch (mActivityInfos[mCurIndex].RewardState)
        {
            case ActivityRewardState.None:

                rechargeView.m_ctrl_state.selectedIndex = 0;
                rechargeView.m_btn_recharge.enabled = true;
                rechargeView.m_btn_recharge.title = configPayVO.rmb + FGUIUtils.GetStringByLangID(520490);
                // Overwrites the title: the rmb text from the line above goes to ConvertPayCoin
                // along with the dollar price, and the result is prefixed with a language string.
                rechargeView.m_btn_recharge.title = FGUIUtils.GetStringByLangID(10045) + FGUIUtils.ConvertPayCoin(rechargeView.m_btn_recharge.title, configPayVO.dollar);
                break;
            case ActivityRewardState.GetEnable:
                rechargeView.m_ctrl_state.selectedIndex = 1;
                rechargeView.m_btn_recharge.enabled = true;
                rechargeView.m_btn_recharge.title = FGUIUtils.GetStringByLangID(480104);
                break;
            case ActivityRewardState.GetPassed:
                rechargeView.m_ctrl_state.selectedIndex = 2;
                rechargeView.m_btn_recharge.enabled = false;
                rechargeView.m_btn_recharge.title = FGUIUtils.GetStringByLangID(520094);
                break;
        }
        rechargeView.m_txt_price.visible = false;
    }

    private void RenderRewardItem(int index, GObject itemObj)
    {
        Reward reward = mActivityInfos[mCurIndex].RewardList[index];
        UI_Public.UI_ItemPublicFrame item = itemObj as UI_Public.UI_ItemPublicFrame;
        activitiesWindow.setItemData(item, reward.ItemData);
    }

    void OnClickBtnsItem(EventContext context)
    {
        mCurIndex = rechargeView.m_list_btns.selectedIndex;
        mCurModelIndex = 0;
        UpdateView();
    }

    void OnClickRecharge(EventContext context)
    {
        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;

        ActivityInfo activityInfo = mActivityInfos[mCurIndex];
        switch (mActivityInfos[mCurIndex].RewardState)
        {
            case ActivityRewardState.None:

                // In the None state the button opens the recharge window instead of claiming.
                Singleton<WindowManager>.Instance.Open<RechargeWindow>();
                break;
            case ActivityRewardState.GetEnable:

                // Claims the reward with 0 as the second argument.
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward(activityInfo.ConfigId, 0);
                break;
            case ActivityRewardState.GetPassed:
                return;
        }
    }

    void OnClickLeft(EventContext context)
    {
        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;

        // Clamps at 0 as the index steps back.
        mCurModelIndex = --mCurModelIndex <= 0 ? 0 : mCurModelIndex;

        UpdateView();
    }

    void OnClickRight(EventContext context)
    {
        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;

        // Clamps at the last index of the current tab's model list.
        mCurModelIndex = ++mCurModelIndex >= ModelList().Count - 1 ? ModelList().Count - 1 : mCurModelIndex;

        UpdateView();
    }

    List<string> ModelList()
    {
        // The model list is rebuilt from Ext2 of the selected activity on each call.
        return Utils.GetStringList(mActivityInfos[mCurIndex].Ext2);
    }

    List<ActivityInfo> mActivityInfos;
}
