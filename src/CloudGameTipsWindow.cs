/*
 * Shows a popup that lists a reward set and lets the player claim it or trigger an SDK action, for
 * one of two variants chosen by the type controller (index 0 or 1). Show stores the variant passed
 * by the caller, sizes the reward list from the matching config table and then syncs the claim
 * status. The button handlers, the list renderer and UpdateReward all branch on that same
 * controller index, so the variant must be set before any of them run. Reward-state events
 * received while the window is listening re-run UpdateReward.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_MainCity;
using BrinoVex;

public class CloudGameTipsWindow : ILGame.UIBaseViewMode
{
    UI_CloudGameTipsWindow window;
    public override string name => "CloudGameTipsWindow";
    public override string Package => "UI_MainCity";

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override void Init()
    {
        base.Init();
        AddBlackView();
        window = getUiWindow<UI_CloudGameTipsWindow>();
        InitView();
    }

    private void InitView() {
        InitBtns();
        InitList();
    }
    private void InitList() {
        window.m_list_rewards.itemRenderer = RendererItems;
    }
    private void InitBtns() {
        (window.m_bg.GetChild("closeButton")).onClick.Add(OnClickClose);
        window.m_btn_get.onClick.Add(OnClickGet);
        window.m_btn_enter.onClick.Add(OnClickEnter);
    }

    /// <summary>
    /// Variant 0 requests with first argument 1 and variant 1 with 2, the same numbers UpdateReward
    /// matches against ConfigId. The window closes after either request, and also when the index is
    /// neither 0 nor 1.
    /// </summary>
    private void OnClickGet(EventContext context) {
        if (window.m_ctrl_type.selectedIndex == 0)
        {
            ILGame.ProxyMgr.Ins.activityProxy.ReqTikTokReward(1, 2);
        }
        else if(window.m_ctrl_type.selectedIndex == 1)
        {
            ILGame.ProxyMgr.Ins.activityProxy.ReqTikTokReward(2, 2);
        }
        OnClickClose();
    }
    private void OnClickEnter(EventContext context) {
        if (window.m_ctrl_type.selectedIndex == 0)
        {
            ILGame.SDKManager.Ins.ExtFunc(ILGame.ExtFuncType.DOYIN_OPEN_SIDEBAR_SEND, "");
        }
        else if(window.m_ctrl_type.selectedIndex == 1)
        {
            ILGame.SDKManager.Ins.ExtFunc(ILGame.ExtFuncType.DOYIN_OPEN_DESKTOP_SEND, "");
        }
    }
    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ACTIVITY_TIKTOK_REWARDSTATE, UpdateReward);
        base.AddListener();
    }

    /// <summary>
    /// Maps variant 0 to ConfigId 1 and variant 1 to ConfigId 2, then copies that entry's Status
    /// into the status controller. If several entries match, the last one in the list wins. If none
    /// match or the data is null, the controller keeps its previous index.
    /// </summary>
    private void UpdateReward() {
        if (ILGame.ActivityModel.Ins.TikTokRewardData != null) {
            for (int i = 0; i < ILGame.ActivityModel.Ins.TikTokRewardData.RewardInfos.Count; i++)
            {
                if (window.m_ctrl_type.selectedIndex == 0 &&ILGame.ActivityModel.Ins.TikTokRewardData.RewardInfos[i].ConfigId == 1)
                {
                    window.m_ctrl_status.selectedIndex = ILGame.ActivityModel.Ins.TikTokRewardData.RewardInfos[i].Status;
                }
                else if (window.m_ctrl_type.selectedIndex == 1 && ILGame.ActivityModel.Ins.TikTokRewardData.RewardInfos[i].ConfigId == 2)
                {
                    window.m_ctrl_status.selectedIndex = ILGame.ActivityModel.Ins.TikTokRewardData.RewardInfos[i].Status;
                }
            }
        }
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_TIKTOK_REWARDSTATE, UpdateReward);
        base.RemoveListener();
    }
    /// <summary>
    /// Each row reads its config id, count and extra id from columns 0, 1 and 2 of the variant's 2D
    /// table at row index. If the variant is neither 0 nor 1, an unfilled item data is still passed
    /// on.
    /// </summary>
    private void RendererItems(int index, GObject item) {
        var t = item as UI_Public.UI_ItemPublicFrame;
        ILGame.CommonConfigItemData itemData = new ILGame.CommonConfigItemData();
        if (window.m_ctrl_type.selectedIndex == 0)
        {
            itemData.Creation(
                ILGame.ConfigAllControlVO.tiktokCloudGameSidebarReward[index, 0],   //配置Id
                0,   //类表
                ILGame.ConfigAllControlVO.tiktokCloudGameSidebarReward[index, 1],   //数量
                0,   //绑定
                ILGame.ConfigAllControlVO.tiktokCloudGameSidebarReward[index, 2],   //唯一Id不等于0是有唯一Id
                true,//用一对一判断绑定ICON
                false);//用一对一判断绑定左下类标
        }
        else if (window.m_ctrl_type.selectedIndex == 1)
        {
            itemData.Creation(
               ILGame.ConfigAllControlVO.tiktokCloudGameDeskReward[index, 0],   //配置Id
               0,   //类表
               ILGame.ConfigAllControlVO.tiktokCloudGameDeskReward[index, 1],   //数量
               0,   //绑定
               ILGame.ConfigAllControlVO.tiktokCloudGameDeskReward[index, 2],   //唯一Id不等于0是有唯一Id
               true,//用一对一判断绑定ICON
               false);//用一对一判断绑定左下类表
        }
        
        this.setItemData(t, itemData);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // data[0] must be a boxed int or the cast throws. With no argument, the variant from the
        // previous Show is kept.
        if (data != null && data.Length > 0)
        {
            window.m_ctrl_type.selectedIndex = (int)data[0];
        }
        // numItems is the first dimension of the table, so a 3x3 table gives three rows, each
        // rendered by RendererItems.
        if (window.m_ctrl_type.selectedIndex == 0)
        {
            window.m_list_rewards.numItems = ILGame.ConfigAllControlVO.tiktokCloudGameSidebarReward.GetLength(0);
        }
        else if (window.m_ctrl_type.selectedIndex == 1)
        {
            window.m_list_rewards.numItems = ILGame.ConfigAllControlVO.tiktokCloudGameDeskReward.GetLength(0);
        }
        // Runs once here because the status must match the variant just chosen, not only when the
        // reward-state event arrives.
        UpdateReward();
    }
    public override void Close()
    {
        base.Close();
    }
}
