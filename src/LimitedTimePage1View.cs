/*
 * Renders the reward tiers of one limited-time gift inside LimitedTimeGiftNewWindow and handles
 * clicks on each tier. SetCurr_itemList must run before Show: it stores the server gift info,
 * indexes its rewards by config sort order, and sets numItems so the list calls ItemListRenderer
 * for each tier. The renderer turns each server state into a status page and price text and
 * records the state in curr_itemStatus. ItemOnClick later reads that state to show a tip, start a
 * recharge or claim a reward.
 */
using ILGame;
using UI_LimitedTimeGiftNew;
using FairyGUI;
using BrinoVex;
using GameStone;
using System.Collections.Generic;
using ProtoVO;
using UI_Public;

public class LimitedTimePage1View : UIViewBase
{
    LimitedTimeGiftNewWindow m_mainWindow;
    UI_LimitedTimeGiftNewWindow m_ui_mainWindow;
    List<ConfigLimitGiftRewardVO> curr_itemList = new List<ConfigLimitGiftRewardVO>();
    //状态字典，key = index
    Dictionary<int, int> curr_itemStatus = new Dictionary<int, int>();
    //奖励字典
    Dictionary<int, PBLimitGiftReward> rewardDic = new Dictionary<int, PBLimitGiftReward>();
    /// <summary>
    /// Server info for the gift; SetCurr_itemList must set it before Show dereferences it.
    /// </summary>
    PBLimitGiftInfo m_data;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = this.getWindow<LimitedTimeGiftNewWindow>();
        m_ui_mainWindow = this.getUiWindow<UI_LimitedTimeGiftNewWindow>();

        //list绑定itemRenderer事件
        m_ui_mainWindow.m_itemList.itemRenderer = ItemListRenderer;
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        m_ui_mainWindow.m_itemList.numItems = m_data.RewardList.Count;
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnIosJudge()
    {
        base.OnIosJudge();
    }

    /// <summary>
    /// 列表刷新回调
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    void ItemListRenderer(int index, GObject obj)
    {
        // Server states map as follows: 0 and 1 are locked, 2 and 4 are claimable, 5 is claimed,
        // and 3 is unlocked but not yet claimable.
        UI_giftItem item = obj as UI_giftItem;

        //是否显示锁着的底
        bool isLock = rewardDic[index].State == 0 || rewardDic[index].State == 1;
        //是否显示领取按钮
        bool isRewardBtnShow = rewardDic[index].State == 2|| rewardDic[index].State == 4;
        //是否显示线
        bool isLine = rewardDic[index].State == 5;

        //动画效果
        item.m_ctrl_red.selectedIndex = 0;

        // A chargeId of 0 means no purchase is attached, so no price is shown and status page 3 is
        // used.
        var vo = ConfigLimitGiftRewardMgr.Ins.getVO(rewardDic[index].ConfigId);
        //拖动下一个显示
        if (index+1 >= 0 && (index + 1) < rewardDic.Count)
        {
            // The next-tier arrow shows only when another tier follows. With three tiers, index 2
            // hides it because 3 is not below 3.
            item.m_right.visible = true;
        }
        else
        {
            item.m_right.visible = false;
        }
       
        // Status pages: 0 locked, 1 unlocked awaiting payment, 2 claimable with a chargeId, 3 tier
        // without chargeId, 4 claimed.
        if(isLine)// 已领取
        {
            item.m_Ctrl_Status.selectedIndex = 4;
          

        }
        else {

            if (isLock)//锁定
            {
                item.m_Ctrl_Status.selectedIndex = 0;

            }
            else if (!isRewardBtnShow)//解锁未领取
            {
                item.m_Ctrl_Status.selectedIndex = 1;

                if (vo.chargeId == 0)
                {
                    item.m_Ctrl_Status.selectedIndex = 3;
                }
            }
            else // 可领取
            {
                if(vo.chargeId!=0)
                {
                    item.m_Ctrl_Status.selectedIndex = 2;

                }
                else
                {
                    item.m_Ctrl_Status.selectedIndex = 3;
                }
               
                item.m_ctrl_red.selectedIndex = 1;
               
            }


            // Priced tiers that are not yet claimable show a price. It is a $ and dollar amount
            // when IsForeignOrArea is true, and otherwise rmb followed by text 398103. Claimable
            // priced tiers keep their previous text.
            if ((vo.chargeId != 0) && (!isRewardBtnShow))
            {
                if (SDKManager.Ins.IsForeignOrArea())
                {
                    item.m_lockText.text = "$" + ConfigPayMgr.Ins.getVO(vo.chargeId).dollar;
                    item.m_UnlockText.text = "$" + ConfigPayMgr.Ins.getVO(vo.chargeId).dollar;

                }
                else
                {
                    item.m_lockText.text = ConfigPayMgr.Ins.getVO(vo.chargeId).rmb + FGUIUtils.GetStringByLangID(398103, true); ;
                    item.m_UnlockText.text = ConfigPayMgr.Ins.getVO(vo.chargeId).rmb + FGUIUtils.GetStringByLangID(398103, true); ;
                }
            }
            else if (vo.chargeId == 0)
            {
                item.m_lockText.text = FGUIUtils.GetStringByLangID(480115, true)
                    ;
                item.m_UnlockText.text = FGUIUtils.GetStringByLangID(480115, true)
                  ;
            }
        }
        
        // The state is stored by list index, so ItemOnClick acts on the state as of the last
        // render.
        if (curr_itemStatus.ContainsKey(index))
        {
            curr_itemStatus[index] = rewardDic[index].State;
        }
        else
        {
            curr_itemStatus.Add(index, rewardDic[index].State);
        }
       

        var itemVO = ConfigItemMgr.Ins.getVO(vo.reward[0][0]);
        item.m_name.text = FGUIUtils.GetStringByLangID(itemVO.name, true)
            ;
        // The tier config is placed on the inner list's data so that GiftRenderer can reach it
        // through obj.parent.data.
        item.m_itemList.data = vo;
        item.m_itemList.itemRenderer = GiftRenderer;
        item.m_itemList.numItems = vo.reward.Count;
        item.m_BtnClick.data = index;
        item.m_BtnClick.onClick.Add(ItemOnClick);
    }

    void GiftRenderer(int index, GObject obj)
    {
        // In each reward row, element 0 is the item id and element 2 is the count.
        var list = ((ConfigLimitGiftRewardVO)obj.parent.data).reward;
        if (list == null)
            return;

        UI_ItemPublicFrame item = obj as UI_ItemPublicFrame;
        var itemVO = ConfigItemMgr.Ins.getVO(list[index][0]);
        var itemData = new CommonConfigItemData().Creation(itemId: list[index][0], count: list[index][2]);
        m_mainWindow.setItemData(item,itemData);
    }

    void ItemOnClick(EventContext obj)
    {
        // The index comes from m_BtnClick.data and keys both curr_itemStatus and rewardDic.
        int index = (int)obj.sender.data;

        //未到开启时间点
        if (curr_itemStatus[index] == 0 || curr_itemStatus[index] == 1)
        {
            //公共弹窗提示
            if (PathUtils.IsEditor)
                UnityEngine.Debug.Log("未解锁");
            TipsMgr.Ins.ShowTips(ConfigTipMgr.Ins.getTips((int)TipsName.LimitGift_Time), TipsViewType.WordTips);
             
        }
        //已解锁
        else if (curr_itemStatus[index] == 3)
        {
            // State 3 starts a recharge for the tier's chargeId.
            if (PathUtils.IsEditor)
                UnityEngine.Debug.Log("已解锁-付费");

            //请求payId
            var im = ConfigLimitGiftRewardMgr.Ins.getVO(rewardDic[index].ConfigId);
            HttpNetworkMgr.Ins.httpRecharge(im.chargeId);
        }
        //可领取
        else if (curr_itemStatus[index] == 4)
        {
            if (PathUtils.IsEditor)
                UnityEngine.Debug.Log("可领奖-付费");

            // States 4 and 2 send the same claim request for the tier's config id.
            ProxyMgr.Ins.activityProxy.ReqGetLimitGiftReward(rewardDic[index].ConfigId);
        }
        else if (curr_itemStatus[index] == 2)
        {
            if (PathUtils.IsEditor)
                UnityEngine.Debug.Log("可领奖-免费");
            ProxyMgr.Ins.activityProxy.ReqGetLimitGiftReward(rewardDic[index].ConfigId);
        }
        else if (curr_itemStatus[index] == 5)
        {
            if (PathUtils.IsEditor)
                UnityEngine.Debug.Log("已领取");
        }


    }

    /// <summary>
    /// Rebuilds rewardDic from the server list, keyed by sort minus 1, so tiers with sort 1, 2 and
    /// 3 land at indices 0, 1 and 2. Sort values must be unique, because Dictionary.Add throws on a
    /// duplicate key. They must also run from 1 without gaps, because the renderer looks up
    /// rewardDic by list position.
    /// </summary>
    public void SetCurr_itemList(List<ConfigLimitGiftRewardVO> curr_itemList,PBLimitGiftInfo netData)
    {
        this.curr_itemList = curr_itemList;
        this.m_data = netData;
        rewardDic.Clear();
        foreach (var temp in m_data.RewardList)
        {
         var mm =    ConfigLimitGiftRewardMgr.Ins.getVO(temp.ConfigId);
            rewardDic.Add(mm.sort - 1, temp);
        }

        // Setting numItems re-renders every tier with the new data.
        m_ui_mainWindow.m_itemList.numItems = rewardDic.Count;
        
    }


}
