/*
 * Drives the lottery panel of the artifact window. It shows the configured draw pool and the
 * guaranteed first-draw items, sends status, single and ten-draw requests through the smithing
 * proxy, and animates the rewards that come back. UpdateData stores each AckMythologyLottery in
 * lotteryData. When that reply holds rewards, UpdateData also resets timeNum to 0, and the
 * repeating 0.1 s timer from Show counts ticks and reveals the reward list on the eighth. Both the
 * reward renderer and the reveal read lotteryData, so the reward list stays empty until a result
 * has arrived. Close stops and drops the timer, so the next Show builds a fresh one.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using Zero;
using BrinoVex;
using ILGame;
using ProtoVO;
using UI_Equip;
public class EquipArtifactIdentifyView : UIViewBase
{
    private EquipArtifactWindow m_window;
    private UI_Equip.UI_EquipArtifactWindow equipArtifactWindow;
    //FGUI界面
    private UI_Equip.UI_EquipArtifactIdentifyView compoundView;
    //神兵兑换列表数据
    private List<List<int>> equipDrawList;
    /// <summary>
    /// Last lottery reply. The reward renderer and the reveal animation both index its RewardIds,
    /// so it must be set before the reward list gets a non-zero count.
    /// </summary>
    private AckMythologyLottery lotteryData;
    private FixedTimer timer;
    /// <summary>
    /// Tick counter for the reveal delay: any value from 53 up means idle, and 0 starts a count
    /// that fires the reveal at 8.
    /// </summary>
    private int timeNum;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_window = getWindow<EquipArtifactWindow>();
        equipArtifactWindow = getUiWindow<UI_Equip.UI_EquipArtifactWindow>();
        compoundView = equipArtifactWindow.m_EquipArtifactIdentifyView;
        //绑定神兵辨识列表
        compoundView.m_bagList.itemRenderer = bagListItemRender;
        // In virtual mode the renderer runs only for rows in view, again each time a row scrolls
        // in.
        compoundView.m_bagList.SetVirtual();
        compoundView.m_getAwardList.itemRenderer = getAwardListItemRender;
        compoundView.m_identifyOneButton.onClick.Add(identifyOneButtonClick);
        compoundView.m_identifyTenButton.onClick.Add(identifyTenButtonClick);
        compoundView.m_okButton.onClick.Add(okButtonClick);
        //物品点击
        compoundView.m_identifyIcon1.onClick.Add(identifyIconClick);
        compoundView.m_identifyIcon2.onClick.Add(identifyIconClick);
        compoundView.m_itemIcon.onClick.Add(m_window.resourceIconClick);
        compoundView.m_itemIconAni.onPlayEnd.Add(itemIconAniPlayEnd);
        compoundView.m_tipsButton.onClick.Add(refineTipsClick);
    }
    //提示说明
    private void refineTipsClick()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(103, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    //神兵兑换
    //物品点击事件
    private void identifyIconClick(EventContext context)
    {
        // Reads the item id that setDefault stored on the clicked icon and opens that item's tips
        // anchored to the icon.
        int itemId = (int)((GObject)context.sender).data;
        HotSingleton<TipsMgr>.Ins.OpenPopup(itemId, PopupViewType.ItemTips, TipsType.NormalItem, context.sender);
    }

    //招募按钮
    private void okButtonClick(EventContext context)
    {
        // Returns to the idle page and empties the reward list, ready for the next draw.
        compoundView.m_isEffective.selectedIndex = 0;
        compoundView.m_getAwardList.numItems = 0;
    }
    //十连按钮
    private void identifyTenButtonClick(EventContext context)
    {
        //ReqMythologyLottery 0-请求抽奖条件 1-抽一次 2-抽十次
        HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqMythologyLottery(2);
    }
    //单抽按钮
    private void identifyOneButtonClick(EventContext context)
    {
        //ReqMythologyLottery 0-请求抽奖条件 1-抽一次 2-抽十次
        HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqMythologyLottery(1);
    }

    //神兵招募掉落物品
    private void getAwardListItemRender(int index, GObject item)
    {
        UI_Public.UI_ItemPublicFrame itemFrame = (item as UI_Equip.UI_artifactIdentifyAwardItem).m_item as UI_Public.UI_ItemPublicFrame;
        // Rows map by position to lotteryData.RewardIds, and each id is looked up in the draw
        // config. A missing entry leaves the frame as it was.
        int num = lotteryData.RewardIds[index];
        var vo = HotSingleton<ConfigMythologyEquipDrawMgr>.Ins.getVO(num);
        if (vo == null)
        {
            return;
        }
        // Only the first randomReward triple is shown. Its three values go into the first, third
        // and fifth Creation arguments, with zeros between them.
        CommonConfigItemData itemData = new CommonConfigItemData().Creation(
            vo.randomReward[0][0], 0, vo.randomReward[0][1], 0, vo.randomReward[0][2]
            );
        //神兵辨识，掉落物是装备的话，不显示强化等级
        m_window.setItemData(itemFrame, itemData);
    }

    //神兵辨识配置刷新列表
    private void bagListItemRender(int index, GObject item)
    {
        UI_Public.UI_ItemPublicFrame itemFrame = item as UI_Public.UI_ItemPublicFrame;
        var vo = equipDrawList[index];
        // Each pool entry is a triple, passed the same way as a reward row.
        CommonConfigItemData itemData = new CommonConfigItemData().Creation(vo[0], 0, vo[1], 0, vo[2]);
        //神兵辨识，掉落物是装备的话，不显示强化等级
        m_window.setItemData(itemFrame, itemData,null);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckMythologyLottery>(EventID.EquipArtifactIdentify_Update, UpdateData);
        EventDispatcher.AddEventListener(EventID.BagList_Update, UpdateBag);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckMythologyLottery>(EventID.EquipArtifactIdentify_Update, UpdateData);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, UpdateBag);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Parks the counter above 53, so the timer does nothing until a lottery result resets it.
        timeNum = 60;
        if (timer == null)
        {
            // Ticks every 0.1 s. It is created once and restarted on later Show calls while it
            // still exists.
            timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 0.1f, TimeDownCallBack);
        }
        else
        {
            timer.Start();
        }
        setDefault();
        // The counters and the result state are filled only when UpdateData receives an
        // AckMythologyLottery.
        HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqMythologyLottery(0);
    }
    private void TimeDownCallBack(FixedTimer timer)
    {
        // Idle guard. After UpdateData sets 0, each tick raises the count 1, 2 and so on; at 8
        // (about 0.8 s) the reveal runs, which sets 60 and idles the timer again.
        if (timeNum >= 53)
        {
            return;
        }
        timeNum++;
        if (timeNum == 8)
        {
            PlayerAwardItemListAni();
        }
    }
    //动画播放奖励列表
    private void PlayerAwardItemListAni()
    {
        timeNum = 60;
        // Parks the counter first, then sizes the list to the reward count, which renders each row
        // through getAwardListItemRender.
        compoundView.m_getAwardList.numItems = lotteryData.RewardIds.Count;
        // Forces layout so the children exist and are positioned before the loop reads them.
        compoundView.m_getAwardList.EnsureBoundsCorrect();
        for (int i = 0; i < compoundView.m_getAwardList.numChildren; i++)
        {
            UI_Equip.UI_artifactIdentifyAwardItem currentItem = compoundView.m_getAwardList.GetChildAt(i) as UI_Equip.UI_artifactIdentifyAwardItem;
            // Staggers items by 0.1 s each, so the fourth item (i = 3) starts at 0.3 s.
            float aniPlayDelayTime = i * 0.1f;
            int equipId = lotteryData.RewardIds[i];
            var vo = HotSingleton<ConfigMythologyEquipDrawMgr>.Ins.getVO(equipId);
            // When the reward id is in config, group 0 selects effect page 0 and any other group
            // selects page 1. Otherwise the page keeps its previous value.
            if (vo != null)
            {
                //设置不同物品 不同的掉落物品的品质光效
                currentItem.m_itemAniCon.selectedIndex = vo.group == 0 ?0:1;
            }
            // Each item starts shrunk to zero and transparent, and the delayed callback grows and
            // fades it in over 0.2 s.
            currentItem.scale = Vector2.zero;
            currentItem.alpha = 0;
            // List items are reused between draws, so the hide-on-end handler is added only once
            // per item instead of stacking copies.
            if (currentItem.m_ani.movieClip.onPlayEnd.isEmpty)
            {
                currentItem.m_ani.movieClip.onPlayEnd.Add(() =>
                {
                    currentItem.m_ani.visible = false;
                });
            }
            // A 0→1 tween is used only to wait out the stagger delay before the callback.
            GTween.To(0f, 1f, 0.1f).SetDelay(aniPlayDelayTime).OnComplete(() =>
            {
                currentItem.TweenScale(Vector2.one, 0.2f);
                currentItem.TweenFade(1, 0.2f);
                currentItem.m_ani.visible = true;
                // Plays the effect clip once from frame 0, and the handler added above hides it
                // when it ends.
                currentItem.m_ani.movieClip.SetPlaySettings(0, -1, 1, 0);
                currentItem.m_ani.playing = true;
            });
        }
    }
    /// <summary>
    /// Resets to the idle page and fills the guaranteed-item icons and counts from the two config
    /// arrays (index 0 is the item id, index 1 the count). It stores the ids on the icons for
    /// identifyIconClick, then loads the draw pool and the cost count.
    /// </summary>
    private void setDefault()
    {
        compoundView.m_isEffective.selectedIndex = 0;
        //首次必出物品显示
        FGUIUtils.ShowItemIconById(compoundView.m_identifyIcon1, ConfigAllControlVO.mythologyEquipOne[0], IconType.PropItem);//首抽必得物品
        FGUIUtils.ShowItemIconById(compoundView.m_identifyIcon2, ConfigAllControlVO.mythologyEquipTen[0], IconType.PropItem);//首十连必得物品
        compoundView.m_identifyNum1.text = ConfigAllControlVO.mythologyEquipOne[1].ToString();
        compoundView.m_identifyNum2.text = ConfigAllControlVO.mythologyEquipTen[1].ToString();
        compoundView.m_identifyIcon1.data = ConfigAllControlVO.mythologyEquipOne[0];
        compoundView.m_identifyIcon2.data = ConfigAllControlVO.mythologyEquipTen[0];

        equipDrawList = HotSingleton<ConfigMythologyEquipDrawMgr>.Ins.getEquipDrawList();
        // equipDrawList must be assigned before numItems, since the list renders its rows from it.
        compoundView.m_bagList.numItems = equipDrawList.Count;
        UpdateBag();
    }
    /// <summary>
    /// Also runs on every BagList_Update, so the owned count of the draw cost item stays current.
    /// The icon carries that item id for its click handler.
    /// </summary>
    private void UpdateBag()
    {
        compoundView.m_itemNum.SetVar("num", HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.mythologyEquipCost).ToString()).FlushVars();
        compoundView.m_itemIcon.data = ConfigAllControlVO.mythologyEquipCost;
    }
    private void UpdateData(AckMythologyLottery data)
    {
        // The counters refresh on every reply, including one with no rewards. The guarantee line
        // shows the config count minus CurrentCount, so 10 - 3 shows 7.
        lotteryData = data;
        //抽中物品的次数  /最大次数  当前神兵辨识次数
        compoundView.m_identifyNum.SetVar("num", data.CurrentDayCount.ToString()).SetVar("num1", ConfigAllControlVO.mythologyEquipDrawDayNum.ToString()).FlushVars();
        //下次必定出现的数量
        compoundView.m_minimumNum.SetVar("num", (HotSingleton<ConfigMythologyEquipDrawMgr>.Ins.getCurrentCount() - data.CurrentCount).ToString()).FlushVars();
        //神兵辨识成功
        if (data.RewardIds.Count > 0)
        {
            // A draw happened. The view switches to the result page and keeps the reward list
            // empty until the timed reveal. It plays the icon clip once and blocks the OK button
            // until itemIconAniPlayEnd re-enables it, while timeNum = 0 starts the reveal count.
            compoundView.m_isEffective.selectedIndex = 1;
            compoundView.m_getAwardList.numItems = 0;
            compoundView.m_iconAni.selectedIndex = 1;
            compoundView.m_itemIconAni.SetPlaySettings(0, -1, 1, 0);
            timeNum = 0;
            compoundView.m_itemIconAni.playing = true;
            compoundView.m_okButton.touchable = false;
        }
        else
        {
            // With no rewards the panel stays on the idle page with an empty list.
            compoundView.m_getAwardList.numItems = 0;
            compoundView.m_isEffective.selectedIndex = 0;
        }
    }
    private void itemIconAniPlayEnd()
    {
        compoundView.m_iconAni.selectedIndex = 0;
        compoundView.m_okButton.touchable = true;
    }
    public override void Close()
    {
        base.Close();
        // Stopping and clearing the timer means the next Show creates a new one rather than
        // restarting this one.
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
    }
}
