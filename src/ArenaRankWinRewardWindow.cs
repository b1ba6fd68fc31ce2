/*
 * Shows one arena reward and lets the player claim it. Show stores the reward config id from its
 * first argument and calls refreshView. refreshView sizes the item list from the config's awards
 * and sets the claim button from the reward state that ArenaModel returns. Claiming sends the
 * request through the arena proxy with the id, the cross-server value and the pvp type, then
 * closes the window.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using UI_Arena;
using UI_Public;
using UnityEngine;
using BrinoVex;

public class ArenaRankWinRewardWindow : UIWindowBase
{

    UI_ArenaRankWinRewardWindow window;
    /// <summary>
    /// Reward config id from Show. It stays unchanged when Show gets no arguments.
    /// </summary>
    int configRewardId;
    public override string name
    {
        get
        {
            return "ArenaRankWinRewardWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Arena";
        }
    }

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Top;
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
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_ArenaRankWinRewardWindow>();
        initView();
    }

    void initView()
    {
        this.window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_useBtn.onClick.Add(onClickGetReward);
        window.m_rewardList.onClickItem.Add(onClickItem);
        window.m_rewardList.itemRenderer = onRenderItemList;
        window.m_rewardList.SetVirtual();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if(data != null && data.Length >0)
        {
            configRewardId = (int)data[0];
        }
       
        refreshView();
    }

    void refreshView()
    {
        ConfigRankAwardVO rewardVo = ConfigRankAwardMgr.Ins.getVO(configRewardId);
        if(rewardVo != null)
        {
            // An unknown id leaves the list empty.
            window.m_rewardList.numItems = rewardVo.Award.Count;
        }
        else
        {
            window.m_rewardList.numItems = 0;
        }

        int crossService = ArenaModel.Ins.crossService;
        int state = ArenaModel.Ins.GetRewardState(crossService, configRewardId);
        // Only state 1 enables the button. State 2 switches the label controller to page 1, and
        // any other state uses page 0.
        window.m_useBtn.enabled = state == 1 ? true : false;
        window.m_btnText.selectedIndex = state == 2 ? 1 : 0;
    }

    void onRenderItemList(int index, GObject cell)
    {
        UI_PublicItem item = cell as UI_PublicItem;
        // The config is looked up again for each row rather than kept in a field.
        ConfigRankAwardVO rewardVo = ConfigRankAwardMgr.Ins.getVO(configRewardId);
        // An award entry holds two or three ints, as in the reward lists; a missing third is 0.
        Item data = FGUIUtils.CreateItemData(rewardVo.Award[index][0], rewardVo.Award[index][1], rewardVo.Award[index].Count > 2 ? rewardVo.Award[index][2] : 0);
        item.data = data;
        FGUIUtils.SetPublicItem(item, data);
    }

    void onClickItem(EventContext context)
    {
        // This handler is attached to the list's onClickItem event, so the clicked cell comes from
        // context.data rather than from the sender.
        Item item = (context.data as UI_PublicItem).data as Item;
        ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
    }

    void onClickGetReward()
    {
        int pvptype = ArenaModel.Ins.pvpType;
        int crossService = ArenaModel.Ins.crossService;
        // The window closes right after sending the request, without waiting for a reply.
        ProxyMgr.Ins.arenaProxy.ReqGetReward(configRewardId, crossService, pvptype);
        onClickCloseBtn();
    }

    void onClickCloseBtn()
    {
        WindowManager.Instance.Close<ArenaRankWinRewardWindow>();
    }

    public override void Close()
    {
        base.Close();
    }

}
