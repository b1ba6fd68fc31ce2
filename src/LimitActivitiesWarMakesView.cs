/*
 * Shows a reward track for one of four activity variants, chosen by nowSelectWarMakesType.
 * UpdateView loads that variant's config rows and server activity record, parses the claimed IDs,
 * sets the pay button's price and sets the virtual list length. FairyGUI then calls
 * AwardListRenderer for each visible row. Each row pairs a free reward (element 0) with a paid
 * reward (element 1) and marks each one as not reached, claimable or claimed. Click handlers and
 * the pay and one-key buttons all branch on the same nowSelectWarMakesType, so UpdateView must run
 * whenever it changes.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using Spine;
using UI_Activitys;
using UI_WarMakes;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;
using UI_awardItem = UI_Activitys.UI_awardItem;

public class LimitActivitiesWarMakesView : UIViewBase
{
    /// <summary>
    /// Generated root window component; Init takes the war-makes subview out of it and nothing else
    /// reads it afterwards.
    /// </summary>
    private UI_WarMakesWindow limitActivityWindow;
    private UI_LimitActivitiesWarMakesView warMakesView;

    /// <summary>
    /// Owning window, used here only to fill reward slots through setItemData.
    /// </summary>
    private WarMakesWindow m_mainWindow;

    /// <summary>
    /// Server record for the selected variant, or null when ActivityModel has none; UpdateView then
    /// skips the claimed list, the button pricing and the list length refresh.
    /// </summary>
    private ActivityInfo activityInfo;
    /// <summary>
    /// One inner list per row: AwardListRenderer reads index 0 as the free reward and index 1 as
    /// the paid reward, so every inner list needs at least two entries.
    /// </summary>
    private List<List<ConfigWarMakesVO>> warMakesVOList;
    /// <summary>
    /// Config IDs already claimed, rebuilt from activityInfo.Ext3 by UpdateView and searched by
    /// judgeAwardIsGet.
    /// </summary>
    private List<int> getAwardList;

    /// <summary>
    /// Values 1, 2, 3 and 7 map to the four activity types in generalItemClick; any other value
    /// makes the click, pay and one-key handlers send nothing.
    /// </summary>
    private int nowSelectWarMakesType;
    
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui,window);
        m_mainWindow = this.getWindow<WarMakesWindow>();
        getAwardList = new List<int>();
        limitActivityWindow = this.getUiWindow<UI_WarMakesWindow>();
        warMakesView = limitActivityWindow.m_LimitActivitiesWarMakesView as UI_LimitActivitiesWarMakesView;
        // The list is virtual, so only visible rows exist and are recycled; AwardListRenderer must
        // therefore reset every part of a row it touches.
        warMakesView.m_awardList.itemRenderer = AwardListRenderer;
        warMakesView.m_awardList.SetVirtual();
        warMakesView.m_oneKeyGetBtn.onClick.Add(oneKeyGetBtnClick);
        warMakesView.m_payButton.onClick.Add(payButtonClick);
    }

    /// <summary>
    /// Fills one recycled row. Each slot's controller uses 0 for not reached, 1 for claimable and 2
    /// for claimed, and a claimed ID takes priority over progress. An index at or beyond
    /// warMakesVOList.Count leaves the row untouched.
    /// </summary>
    private void AwardListRenderer(int index, GObject obj)
    {
        var item = obj as UI_awardItem;
        if (index < warMakesVOList.Count)
        {
            var warMakesList = warMakesVOList[index];
            var warMakesVO = warMakesList[0];
            
            // A type other than 1, 2, 3 or 5 sets no title, so the row keeps the title from its
            // previous use.
            if (warMakesVO.type==1)
            {
                item.title = FGUIUtils.FormatStringByLangID(520331, warMakesVO.TurnLevel,
                    warMakesVO.Level);
            }else if (warMakesVO.type==2)
            {
                item.title = FGUIUtils.FormatStringByLangID(730019, warMakesVO.fruitsRobot);
            }else if (warMakesVO.type==3)
            {
                item.title = FGUIUtils.FormatStringByLangID(730039, warMakesVO.BakeAgain);
            }else if (warMakesVO.type==5)
            {
                item.title = FGUIUtils.FormatStringByLangID(730198, warMakesVO.fruitsRobot);
            }
            
    
            // Only the first entry of Award is shown, and its first three fields fill the slot.
            var itemData = new CommonConfigItemData().Creation(warMakesVO.Award[0][0], 0, warMakesVO.Award[0][1],
                0, warMakesVO.Award[0][2],
                true, false);
            m_mainWindow.setItemData(item.m_generalItem, itemData);
    
            // A claimed ID sets index 2 no matter what the current progress is.
            if (judgeAwardIsGet(warMakesVO.ID))
            {
                item.m_isGetOne.selectedIndex = 2;
            }
            else
            {
                if (activityInfo!=null)
                {
                    // For type 1 the target is TurnLevel*140+Level. For example, TurnLevel 2 and
                    // Level 5 give 285, so a Process of 285 or more sets index 1 and 284 sets
                    // index 0.
                    if (warMakesVO.type==1)
                    {
                        if (activityInfo.Process >= warMakesVO.TurnLevel*140+warMakesVO.Level)
                        {
                            item.m_isGetOne.selectedIndex = 1;
                        }
                        else
                        {
                            item.m_isGetOne.selectedIndex = 0;
                        }
                    }else if (warMakesVO.type==2)
                    {
                        // Types 2 and 5 compare Process with fruitsRobot, and type 3 compares it
                        // with BakeAgain; the equal value already counts as reached.
                        if (activityInfo.Process >= warMakesVO.fruitsRobot)
                        {
                            item.m_isGetOne.selectedIndex = 1;
                        }
                        else
                        {
                            item.m_isGetOne.selectedIndex = 0;
                        }
                    }
                    else if (warMakesVO.type==3)
                    {
                        if (activityInfo.Process >= warMakesVO.BakeAgain)
                        {
                            item.m_isGetOne.selectedIndex = 1;
                        }
                        else
                        {
                            item.m_isGetOne.selectedIndex = 0;
                        }
                    }
                    else if (warMakesVO.type==5)
                    {
                        if (activityInfo.Process >= warMakesVO.fruitsRobot)
                        {
                            item.m_isGetOne.selectedIndex = 1;
                        }
                        else
                        {
                            item.m_isGetOne.selectedIndex = 0;
                        }
                    }
                }
                
            }
    
            // Only a claimable slot carries its config row and the click handler. The else branch
            // clears both because rows are recycled, and generalItemClick ignores a slot whose
            // data is null.
            if (item.m_isGetOne.selectedIndex == 1)
            {
                item.m_generalItem.data = warMakesVO;
                item.m_generalItem.onClick.Add(generalItemClick);
            }
            else
            {
                item.m_generalItem.data = null;
                item.m_generalItem.onClick.Remove(generalItemClick);
            }
            
            // The paid reward for the same row; its slot is filled the same way as the free one.
            var warMakesVO1 = warMakesList[1];
            var itemData1 = new CommonConfigItemData().Creation(warMakesVO1.Award[0][0], 0, warMakesVO1.Award[0][1],
                0, warMakesVO1.Award[0][2],
                true, false);
            m_mainWindow.setItemData(item.m_payItem, itemData1);
            if (judgeAwardIsGet(warMakesVO1.ID))
            {
                item.m_isGetTwo.selectedIndex = 2;
            }
            else if(activityInfo!=null)
            {
                if (warMakesVO1.type==1)
                {
                    // Uses the same thresholds as the free slot, but Ext2 must also be "1"; until
                    // then the paid slot stays at index 0 even when progress is enough.
                    if (activityInfo.Process >= warMakesVO1.TurnLevel*140+warMakesVO1.Level && activityInfo.Ext2=="1")
                    {
                        item.m_isGetTwo.selectedIndex = 1;
                    }
                    else
                    {
                        item.m_isGetTwo.selectedIndex = 0;
                    }
                }else if (warMakesVO1.type==2)
                {
                    if (activityInfo.Process >= warMakesVO1.fruitsRobot && activityInfo.Ext2=="1")
                    {
                        item.m_isGetTwo.selectedIndex = 1;
                    }
                    else
                    {
                        item.m_isGetTwo.selectedIndex = 0;
                    }
                }
                else if (warMakesVO1.type==3)
                {
                    if (activityInfo.Process >= warMakesVO1.BakeAgain && activityInfo.Ext2=="1")
                    {
                        item.m_isGetTwo.selectedIndex = 1;
                    }
                    else
                    {
                        item.m_isGetTwo.selectedIndex = 0;
                    }
                }
                else if (warMakesVO1.type==5)
                {
                    if (activityInfo.Process >= warMakesVO1.fruitsRobot && activityInfo.Ext2=="1")
                    {
                        item.m_isGetTwo.selectedIndex = 1;
                    }
                    else
                    {
                        item.m_isGetTwo.selectedIndex = 0;
                    }
                }
            }
    
            // Same attach or detach step as the free slot, applied to the paid slot.
            if (item.m_isGetTwo.selectedIndex==1)
            {
                item.m_payItem.data = warMakesVO1;
                item.m_payItem.onClick.Add(generalItemClick);
            }
            else
            {
                item.m_payItem.data = null;
                item.m_payItem.onClick.Remove(generalItemClick);
            }
        }
    }

    /// <summary>
    /// Reads the config row stored on the clicked slot and asks to claim that single ID for the
    /// activity type that matches nowSelectWarMakesType. Nothing changes locally; the row only
    /// redraws when UpdateView runs.
    /// </summary>
    private void generalItemClick(EventContext obj)
    {
        var data = ((GObject) obj.sender).data as ConfigWarMakesVO;
        if (data != null)
        {
            if (nowSelectWarMakesType==1)
            {
                //普通
                ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.WarMakes,data.ID);
            }else if (nowSelectWarMakesType==2)
            {
                //血战
                ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.BloodyBattleOfWarMakes,data.ID);
            }else if (nowSelectWarMakesType==3)
            {
                //决战
                ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.FinalBattleOfWarMakes,data.ID);
            }else if (nowSelectWarMakesType==7)
            {
                //吃货大作战
                ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.FoodieBattle,data.ID);
            }
        }
    }

    /// <summary>
    /// Starts a recharge with a fixed pay ID for each variant; any other variant value sends
    /// nothing.
    /// </summary>
    private void payButtonClick()
    {
        if (nowSelectWarMakesType==1)
        {
            HttpNetworkMgr.Ins.httpRecharge(320);
        }else if (nowSelectWarMakesType==2)
        {
            HttpNetworkMgr.Ins.httpRecharge(321);
        }else if (nowSelectWarMakesType==3)
        {
            HttpNetworkMgr.Ins.httpRecharge(324);
        }else if (nowSelectWarMakesType==7)
        {
            HttpNetworkMgr.Ins.httpRecharge(502);
        }
    }

    /// <summary>
    /// Sends the same claim request as generalItemClick, but with 0 in place of a row's config ID.
    /// </summary>
    private void oneKeyGetBtnClick()
    {
        if (nowSelectWarMakesType==1)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.WarMakes,0);
        }else if (nowSelectWarMakesType==2)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.BloodyBattleOfWarMakes,0);
        }else if (nowSelectWarMakesType==3)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.FinalBattleOfWarMakes,0);
        }else if (nowSelectWarMakesType==7)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.FoodieBattle,0);
        }
    }

    /// <summary>
    /// Closes the limit-activity window and opens the dungeon window with argument 2.
    /// </summary>
    void GreenGotoC()
    {
        WindowManager.Instance.Close<LimitActivityWindow>();
        WindowManager.Instance.Open<DungeonWindow>(2);
    }
    /// <summary>
    /// Rebuilds everything for the current variant. The variant picks the config group and the
    /// activity record and sets m_isShowTime; only variants 2, 3 and 7 fill the time range text.
    /// Variant 7 reads config group 5, not group 7.
    /// </summary>
    public void UpdateView()
    {
        if (nowSelectWarMakesType==1)
        {
            warMakesVOList = ConfigWarMakesMgr.Ins.getWarMakesVoList(1,0);
            activityInfo = ActivityModel.Ins.GetActivityById((int)ActivityType.WarMakes);
            warMakesView.m_isShowTime.selectedIndex = 0;
        }else if (nowSelectWarMakesType==2)
        {
            warMakesVOList = ConfigWarMakesMgr.Ins.getWarMakesVoList(2,0);
            activityInfo = ActivityModel.Ins.GetActivityById((int)ActivityType.BloodyBattleOfWarMakes);
            warMakesView.m_isShowTime.selectedIndex = 1;
            
            if (activityInfo!=null)
            {
                // The time text is only written when a record exists, so with no record it keeps
                // its earlier value.
                warMakesView.m_txt_time.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime))
                    .FlushVars();
            }
        }else if (nowSelectWarMakesType==3)
        {
            warMakesVOList = ConfigWarMakesMgr.Ins.getWarMakesVoList(3,0);
            activityInfo = ActivityModel.Ins.GetActivityById((int)ActivityType.FinalBattleOfWarMakes);
            warMakesView.m_isShowTime.selectedIndex = 1;
            if (activityInfo!=null)
            {
                warMakesView.m_txt_time.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime))
                    .FlushVars();
            }
        }else if (nowSelectWarMakesType==7)
        {
            warMakesVOList = ConfigWarMakesMgr.Ins.getWarMakesVoList(5,0);
            activityInfo = ActivityModel.Ins.GetActivityById((int)ActivityType.FoodieBattle);
            warMakesView.m_isShowTime.selectedIndex = 1;
            if (activityInfo!=null)
            {
                warMakesView.m_txt_time.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime))
                    .FlushVars();
            }
        }

        // Everything below needs the activity record; without it, the previous claimed list,
        // button state and list length stay as they were.
        if (activityInfo!=null)
        {
            // Cleared before parsing so that IDs from another variant or an older update don't
            // survive.
            getAwardList.Clear();
            // Ext3 is a comma-separated ID list: "101,102" gives [101, 102]. An empty string means
            // nothing has been claimed, and int.Parse throws on any piece that is not a number,
            // including the empty piece left by a trailing comma.
            if (activityInfo.Ext3!="")
            {
                var ext3 = activityInfo.Ext3.Split(',');
                for (int i = 0; i < ext3.Length; i++)
                {
                    getAwardList.Add(int.Parse(ext3[i]));
                }
            }
    
            if (activityInfo.Ext2 == "1") //  表示精英已经购买
            {
                // Once Ext2 is "1", the button shows a fixed label, is disabled and uses the plain
                // price layout.
                warMakesView.m_payButton.title = FGUIUtils.FormatStringByLangID(70317);
                warMakesView.m_payButton.enabled = false;
                warMakesView.m_payButton.GetController("ctrl_price_type").selectedIndex = 0;
            }
            else
            {
                // Builds the label as a currency sign, the pay price and a language string, then
                // lets ConvertPayCoin rewrite it; tiktokPrice is only displayed in the second
                // price layout.
                var price = "";
                string tiktokPrice = "";
                if (nowSelectWarMakesType==1)
                {
                    tiktokPrice = ConfigPayMgr.Ins.getTiktopPrice(320).ToString();
                    price = string.Format("￥{0}{1}",ConfigPayMgr.Ins.getPayPrice(320),FGUIUtils.FormatStringByLangID(520048));
                    price = FGUIUtils.ConvertPayCoin(price, 320, FGUIUtils.FormatStringByLangID(520048));
                }else if (nowSelectWarMakesType==2)
                {
                    tiktokPrice = ConfigPayMgr.Ins.getTiktopPrice(321).ToString();
                    price = string.Format("￥{0}{1}",ConfigPayMgr.Ins.getPayPrice(321),FGUIUtils.FormatStringByLangID(520048));
                    price = FGUIUtils.ConvertPayCoin(price, 321, FGUIUtils.FormatStringByLangID(520048));
                }else if (nowSelectWarMakesType==3)
                {
                    tiktokPrice = ConfigPayMgr.Ins.getTiktopPrice(349).ToString();
                    price = string.Format("￥{0}{1}",ConfigPayMgr.Ins.getPayPrice(349),FGUIUtils.FormatStringByLangID(520048));
                    price = FGUIUtils.ConvertPayCoin(price, 349, FGUIUtils.FormatStringByLangID(520048));
                }else if (nowSelectWarMakesType==7)
                {
                    tiktokPrice = ConfigPayMgr.Ins.getTiktopPrice(502).ToString();
                    price = string.Format("￥{0}{1}",ConfigPayMgr.Ins.getPayPrice(502),FGUIUtils.FormatStringByLangID(520048));
                    price = FGUIUtils.ConvertPayCoin(price, 502, FGUIUtils.FormatStringByLangID(520048));
                }
                warMakesView.m_payButton.title = price;
                warMakesView.m_payButton.enabled = true;
                // Controller index 1 switches to a layout whose txt_price_tk field gets
                // tiktokPrice; index 0 shows only the title.
                if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
                {
                    warMakesView.m_payButton.GetController("ctrl_price_type").selectedIndex = 1;
                    warMakesView.m_payButton.GetChild("txt_price_tk").asTextField.SetVar("price",tiktokPrice).FlushVars();
                }
                else
                {
                    warMakesView.m_payButton.GetController("ctrl_price_type").selectedIndex = 0;
                }
            }
            // Setting numItems re-renders the visible rows, so it must come after getAwardList and
            // activityInfo have been updated.
            warMakesView.m_awardList.numItems = warMakesVOList.Count;
        }
        
        
        // Runs even when there is no activity record, so the pay button hiding check is applied
        // after every refresh.
        OnIosJudge();
    }

    /// <summary>
    /// Linear search through the claimed IDs; an empty list returns false.
    /// </summary>
    private bool judgeAwardIsGet(int configId)
    {
        for (int i = 0; i < getAwardList.Count; i++)
        {
            if (getAwardList[i]==configId)
            {
                return true;
            }
        }

        return false;
    }
    
    /// <summary>
    /// Each ACTIVITY_COMMON_UPDATE reruns UpdateView; RemoveListener must pass the same delegate to
    /// detach it.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateView);
    }

    /// <summary>
    /// Always resets to variant 1 before refreshing, so reopening the view drops any earlier
    /// variant choice.
    /// </summary>
    public override void Show(params object[] data)
    { 
        base.Show(data);
        nowSelectWarMakesType = 1;
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Hides the pay button when either platform check is true; nothing in this class makes it
    /// visible again.
    /// </summary>
    public override void OnIosJudge()
    {
        base.OnIosJudge();
        if (ConfigServiceMgr.Ins.IsIosCopyrighted() || ConfigServiceMgr.Ins.IsAndroidJudge())
        {
            warMakesView.m_payButton.visible = false;
        }
    }
}
