/*
 * Shows the VIP levels as one button each, grays out inactive levels, and pulses the buttons whose
 * reward state is AVAILABLE. Selecting a level stores its config in m_config, shows its
 * description and title, and redraws a bar of the recharge amount against that level's pay.
 * Selecting an AVAILABLE level also requests its activation. RefreshView runs on Show and on each
 * ACTIVITY_VIP_UPDATE event, then auto-selects a level. The gift button opens a popup list of the
 * selected level's rewards.
 */
using UI_VIP;
using ILGame;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;

public class VipWindow : UIBaseViewMode
{
    public override string name => "VipWindow";
    public override string Package => "UI_VIP";
    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
    public override List<string> DependPackageList => new List<string>() { "UI_Public" };
    private UI_VipWindow window;
    /// <summary>
    /// Target scale for the pulse tween on claimable level buttons.
    /// </summary>
    private Vector2 m_scalePos = 1.02f * Vector2.one;
    private List<GButton> vipList;
    /// <summary>
    /// Running pulse tweens keyed by button index, so a refresh neither starts a second tween nor
    /// leaves one running on a button that is no longer claimable.
    /// </summary>
    Dictionary<int,GTweener> m_animators= new Dictionary<int,GTweener>();
    UI_Public.UI_ActivityBgView bgView;
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_VipWindow>();
        initView();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_VIP_UPDATE, RefreshView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_VIP_UPDATE, RefreshView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        RefreshView();
    }

    private void initView()
    {
        bgView = window.m_Bg as UI_Public.UI_ActivityBgView;
        InitResource(bgView.m_cnt_resource);
        bgView.m_closeButton.onClick.Add(onClickCloseBtn);
        window.m_giftButton.onClick.Add(onClickRewardBtn);
        window.m_vipshopBtn.onClick.Add(onClickShopBtn);
        this.vipList = new List<GButton>();

        // Children must be named vip1, vip2 and so on up to numChildren; button index i maps to
        // level i + 1, which is kept in data.
        for (int i = 0; i < window.m_vipView.numChildren; i++)
        {
            GButton vip = window.m_vipView.GetChild($"vip{i + 1}") as GButton;
            vip.data = i + 1;
            // vip is declared inside the loop body, so each lambda captures its own button.
            vip.onClick.Add(() => { onClickVipBtn(vip); });
            this.vipList.Add(vip);
        }

        window.m_bagList.itemRenderer = this.rewardListRenderer;
        window.m_bagList.SetVirtual();
        window.m_TipsBg.onClick.Add(onClickTips);
        RegisterRedDot(409, window.m_vipshopBtn.m_redPoint);
    }

    public void RefreshView()
    {
        ActivityModel activityModel = ActivityModel.Ins;

        int canRewardVip =0;
        for (int i = 0; i < this.vipList.Count; i++)
        {
            int vipId = i + 1;

            // 图标
            this.vipList[i].GetChild("icon").grayed = !activityModel.IsActiveVip(vipId);

            int vipState = activityModel.GetVipState(vipId);
            bool showTitle = vipState == (int)VipRewardStatus.GIFT_TYPE_AVAILABLE;
            this.vipList[i].GetChild("title").visible = showTitle;
            if (showTitle)
            {
                if (!m_animators.ContainsKey(i))
                {
                    // SetRepeat(-1, true) loops forever, going back and forth between the current
                    // scale and m_scalePos.
                    m_animators[i] = this.vipList[i].TweenScale(m_scalePos,0.5f).SetEase(EaseType.Linear).SetRepeat(-1, true);
                }
            }
            else if (m_animators.ContainsKey(i))
            {
                m_animators[i].Kill(true);
                m_animators.Remove(i);
            }
            // Later levels overwrite earlier ones, so canRewardVip ends as the index of the
            // highest MUST_AVAILABLE level, or 0 if there is none; e.g. levels 2 and 4 give index
            // 3.
            if (vipState== (int)VipRewardStatus.GIFT_TYPE_MUST_AVAILABLE)
            {
                canRewardVip = vipId - 1;
            }
        }
        showRewardTips(false);
        // The chosen level is auto-selected only when it is not AVAILABLE, because selecting an
        // AVAILABLE level makes onClickVipBtn send an activation request.
        if (ActivityModel.Ins.GetVipState(canRewardVip + 1)!= (int)VipRewardStatus.GIFT_TYPE_AVAILABLE)
        {
            this.vipList[canRewardVip].onClick.Call();
        }
        refreshBar();
    }
    private void refreshBar() {

        if (this.m_config != null) {
            ActivityModel activityModel = ActivityModel.Ins;
            int vipState = activityModel.GetVipState(this.m_config.ID);

            int curRecharge = activityModel.GetVipRechargeAmount();
            window.m_vipProgress.SetVar("value1", curRecharge.ToString()).SetVar("value2", this.m_config.pay.ToString()).FlushVars();

            // The cast to double avoids integer division: 150 recharged against a pay of 600 gives
            // 25, where int math would give 0.
            window.m_vipBar.value = (double)curRecharge / this.m_config.pay * 100;
        }
    }
    /// <summary>
    /// The level selected last; refreshBar checks it for null, and the gift popup opens only once
    /// it is set.
    /// </summary>
    ConfigVIPUserVO m_config;
    /// <summary>
    /// An AVAILABLE level also sends ReqActiveVIP for its ID, after the labels and bar are updated.
    /// </summary>
    private void onClickVipBtn(GButton vip)
    {
        int vipId = (int)vip.data;
        var m_configVip = ConfigVIPUserMgr.Ins.getVO(vipId);
        this.m_config =m_configVip;
        window.m_vipDes1.text = FGUIUtils.GetStringByLangID(m_configVip.description);
        window.m_giftButton.m_vipLevel.selectedIndex = vipId;
        window.m_title.SetVar("vip", vipId.ToString()).FlushVars();
        int vipState = ActivityModel.Ins.GetVipState(m_configVip.ID);


        refreshBar();
        //判断是否是可以立即领取的vip，如果是可领取，请求后返回
        if (vipState == (int)VipRewardStatus.GIFT_TYPE_AVAILABLE)
        {
            ProxyMgr.Ins.activityProxy.ReqActiveVIP(m_configVip.ID);
        }
    }

    private void rewardListRenderer(int index, GObject cell)
    {
        UI_VIP.UI_RewardItem item = cell as UI_VIP.UI_RewardItem;
        // Each gift entry holds three values, passed to Creation in order; the first is also used
        // for the item name.
        if (index < this.m_config.gift.Count)
        {
            CommonConfigItemData itemData = new CommonConfigItemData().Creation(this.m_config.gift[index][0], 0, this.m_config.gift[index][1], 0, this.m_config.gift[index][2]);
            setItemData(item.m_icon, itemData);
            item.m_name.text = FGUIUtils.GetItemName(this.m_config.gift[index][0], false);
        }
    }
    /// <summary>
    /// Controller index 1 shows the popup and 0 hides it; the list is sized only on show, which
    /// requires m_config to be set.
    /// </summary>
    private void showRewardTips(bool isShow)
    {
        window.m_isShowItemCon.selectedIndex = isShow ? 1 : 0;
        if (isShow)
        {
            window.m_bagList.numItems = this.m_config.gift.Count;
        }
    }
    void onClickTips()
    {
        showRewardTips(false);
    }
    private void onClickRewardBtn()
    {
        if (m_config != null)
        {
            showRewardTips(true);
        }
    }
    /// <summary>
    /// Clears red dot 409 before opening the shop window.
    /// </summary>
    private void onClickShopBtn() {
        RedDotManager.Ins.SetRedDotValue(409, false);
        WindowManager.Instance.Open<VipLimitShopWindow>();
    }
    private void onClickCloseBtn()
    {
        WindowManager.Instance.Close<VipWindow>();
    }
    public override void Close()
    {
        base.Close();
    }
}
