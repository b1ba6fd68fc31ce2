/*
 * Drives a staged reward panel for one of five pass types. Show records the chosen type and calls
 * UpdateView. UpdateView loads the matching activity record, parses its claimed-reward ids and
 * bought stages from comma-separated strings, rebuilds the stage tabs and simulates a click on the
 * current stage. That click loads the stage's configured rows into the virtual award list. For
 * each row, the renderer decides whether the free and paid rewards are claimed, claimable or out
 * of reach by comparing the activity's Process with the row's threshold. Claim, one-key and pay
 * buttons send requests, and the ACTIVITY_COMMON_UPDATE event re-runs UpdateView.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_WarMakes;
using UI_Public;
using Zero;
using BrinoVex;

/// <summary>
/// A sub-view bound to a host window's panel. Init must run before Show, because UpdateView and the
/// renderers use the list components and callbacks wired up there.
/// </summary>
public class WarMakesView : UIViewBase
{
    //战令界面
    private UI_WarMakesWindow limitActivityWindow;
    //战令插画
    private UI_WarMakesView warMakesView;

    //活动战令
    private WarMakesWindow m_mainWindow;

    //精选战令
    private CarefullySelectWindow m_carefullySelectWindow;
    //当前选择的 的 战令活动的信息
    private ActivityInfo activityInfo;

    //配置战令的信息数据
    private List<List<ConfigWarMakesVO>> warMakesVOList;

    //玩家领取的战令任务信息
    private List<int> getAwardList;

    //当前选择的是熔炼战令？历练战令？ 
    private int nowSelectWarMakesType;
    //玩家当前战令页签
    private int nowSelectStage;

    /// <summary>
    /// Holds the 1-based stage numbers whose paid track is bought, parsed from the activity's Ext2.
    /// It is created in Show rather than Init, so it exists only after the first Show.
    /// </summary>
    private List<int> stageBuyData;

    /// <summary>
    /// True only during the UpdateView call made by Show. This lets stageListRenderer choose the
    /// first stage with a claimable reward as the default tab.
    /// </summary>
    private bool isOneOpenWindow;
    
    /// <summary>
    /// Binds to whichever host is present. With a WarMakesWindow it uses that window's panel;
    /// otherwise it takes the CarefullySelectWindow and its UI. Later setItemData calls go to the
    /// same host.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<WarMakesWindow>();
        getAwardList = new List<int>();
        limitActivityWindow = getUiWindow<UI_WarMakesWindow>();
        if (m_mainWindow == null)
        {
            m_carefullySelectWindow = getWindow<CarefullySelectWindow>();
        }
        if(limitActivityWindow == null)
        {
            UI_CarefullySelectWindow window1 = getUiWindow<UI_CarefullySelectWindow>();
            warMakesView = window1.m_warMakesView;
        }
        else
        {
            warMakesView = limitActivityWindow.m_warMakesView;
        }
        warMakesView.m_awardList.itemRenderer = AwardListRenderer;
        // Virtual mode reuses item objects as rows scroll, so AwardListRenderer can be called on
        // an item that last showed a different row.
        warMakesView.m_awardList.SetVirtual();
        warMakesView.m_stageList.itemRenderer = stageListRenderer;
        warMakesView.m_oneKeyGetBtn.onClick.Add(oneKeyGetBtnClick);
        warMakesView.m_payButton.onClick.Add(payButtonClick);
    }

    /// <summary>
    /// 阶段渲染
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void stageListRenderer(int index, GObject obj)
    {
        UI_stageItem stageItem = obj as UI_stageItem;
        // Tabs are 1-based stage numbers: tab index 0 is stage 1. That number is stored in data
        // and read back by stageListClick.
        int needNum = index + 1;
        stageItem.title = FGUIUtils.FormatStringByLangID(LangTypeId.ID747033,Utils.GetChineseNumbers(index+1) );
        // Controller index 1 means unlocked. stageListClick reads the same controller by name to
        // block locked stages.
        stageItem.m_isUnLock.selectedIndex = ConfigWarMakesMgr.Ins.judgeUnLock(nowSelectWarMakesType, needNum, activityInfo.Process)? 1 : 0;
        stageItem.data = needNum;
        stageItem.onClick.Add(stageListClick);
        stageItem.m_redDot.visible = false;
        // Scans the stage's reward rows. In each row, entry [0] is the free reward and entry [1]
        // is the paid reward.
        var configVOList = ConfigWarMakesMgr.Ins.getWarMakesVoList(nowSelectWarMakesType, needNum);
        for (int i = 0; i < configVOList.Count; i++)
        {
            var tpVoList = configVOList[i];
            var vo1 = tpVoList[0];
            var value = 0;
            // The progress threshold is condition[0][0] for the three DoingCase types and
            // condition[0][2] for the others. A missing value leaves 0, which any progress meets.
            // For example, condition [[1,0,50]] under ExpType gives 50, so the dot lights once
            // Process reaches 50.
            if (nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase || nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase2 || nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase3)
            {
                if(vo1.condition.Count>0&&vo1.condition[0].Count>0)
                {
                    value = vo1.condition[0][0];
                }
                else
                {
                    value = 0;
                }
            }
            else
            {
                if(vo1.condition.Count>0&&vo1.condition[0].Count>2)
                {
                    value = vo1.condition[0][2];
                }
                else
                {
                    value = 0;
                }
            }
            var vo2 = tpVoList[1];
            // The free reward lights the dot when it exists, is not in the claimed list and its
            // threshold is reached.
            if (vo1.Award.Count > 0 && !judgeAwardIsGet(vo1.ID) && activityInfo != null && activityInfo.Process >= value)
            {
                stageItem.m_redDot.visible = true;
                // On the first open, with no stage chosen yet, the first stage holding a claimable
                // reward becomes nowSelectStage and the method returns. Otherwise the first hit
                // just ends the scan.
                if (!isOneOpenWindow || nowSelectStage != 0) break;
                nowSelectStage = needNum;
                return;
            }
            else if (!stageItem.m_redDot.visible && stageBuyData.Contains(needNum) && vo2.Award.Count > 0 && !judgeAwardIsGet(vo2.ID) && activityInfo != null && activityInfo.Process >= value)
            {
                // The paid reward counts only when this stage number is in stageBuyData and the
                // free entry has not already lit the dot.
                stageItem.m_redDot.visible = true;
                if (!isOneOpenWindow || nowSelectStage != 0) break;
                nowSelectStage = needNum;
                return;
            }
        }
    }

    /// <summary>
    /// stage点击
    /// </summary>
    /// <param name="obj"></param>
    private void stageListClick(EventContext obj)
    {
        var stageItem = obj.sender as UI_stageItem;
        // Controller index 0 means locked. Clicking a locked stage shows a tip and keeps the
        // previous selection and award list.
        if (stageItem.GetController("isUnLock").selectedIndex == 0)
        {
            TipsMgr.Ins.ShowLanguageTips(LangTypeId.ID747082);
            return;
        }
        nowSelectStage = (int)stageItem.data;
        for (var i = 0; i < warMakesView.m_stageList.numItems; i++)
        {
            var tpitem = warMakesView.m_stageList.GetChildAt(i) as UI_stageItem;
            // Highlights only the tab matching the 1-based stage: stage 3 selects child 2.
            tpitem.m_state.selectedIndex = nowSelectStage - 1 == i ? 1 : 0;
        }
        warMakesVOList = ConfigWarMakesMgr.Ins.getWarMakesVoList(nowSelectWarMakesType, nowSelectStage);
        // Setting numItems makes the virtual list re-run AwardListRenderer for the visible rows,
        // using the warMakesVOList just loaded.
        warMakesView.m_awardList.numItems = warMakesVOList.Count;
        // For a bought stage the pay button is disabled and its data set to 0, which
        // payButtonClick treats as nothing to pay for.
        if (stageBuyData.Contains(nowSelectStage))
        {
            warMakesView.m_payButton.title = FGUIUtils.FormatStringByLangID(LangTypeId.ID70317);
            warMakesView.m_payButton.enabled = false;
            warMakesView.m_payButton.data = 0;
            warMakesView.m_payButton.GetController("ctrl_price_type").selectedIndex = 0;
        }
        else
        {
            // The stage's pay id is read only from the paid entry of the first row.
            var id = warMakesVOList[0][1].pay;
            warMakesView.m_payButton.title =
                $"￥{ConfigPayMgr.Ins.getPayPrice(id)}{FGUIUtils.FormatStringByLangID(LangTypeId.ID520048)}";
            // The price text is built first and then passed through ConvertPayCoin together with
            // the same suffix text.
            warMakesView.m_payButton.title = FGUIUtils.ConvertPayCoin(warMakesView.m_payButton.title,id,FGUIUtils.FormatStringByLangID(LangTypeId.ID520048));
            warMakesView.m_payButton.enabled = true;
            warMakesView.m_payButton.data = id;
            // When IsDouyinIOSOpen is true, the button switches to its second price style and
            // shows getPayPrice times 10 in txt_price_tk. For example, a price of 6 shows 60.
            if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
            {
                warMakesView.m_payButton.GetController("ctrl_price_type").selectedIndex = 1;
                warMakesView.m_payButton.GetChild("txt_price_tk").asTextField.SetVar("price", (ConfigPayMgr.Ins.getPayPrice(id) * 10).ToString()).FlushVars();
            }
            else
            {
                warMakesView.m_payButton.GetController("ctrl_price_type").selectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// 战令奖励渲染
    /// </summary>
    /// <param name="index"></param>
    private void AwardListRenderer(int index, GObject obj)
    {
        UI_awardItem awardItem = obj as UI_awardItem;
        // Rows at or beyond warMakesVOList's count are left as they are.
        if (index < warMakesVOList.Count)
        {
            var lsit = warMakesVOList[index];
            var vo1 = lsit[0];
            var value = 0;
            // Sets value to the row's threshold and sets the title text. The condition index and
            // language id depend on the type. ExpType picks its text by condition[0][0] being 1 or
            // 2, and Exp2Type by 3 or 4. For a type matching no branch, value stays 0.
            if (vo1.type == (int)ConfigWarMakesType.ExpType)
            {
                if (vo1.condition.Count>0&&vo1.condition[0].Count>2)
                {
                    value = vo1.condition[0][2];
                    var type = vo1.condition[0][0];
                    if (type == 1)
                    {
                        awardItem.title = FGUIUtils.FormatStringByLangID(LangTypeId.ID820194, vo1.condition[0][2]);
                    }
                    else if (type == 2)
                    {
                        awardItem.title = FGUIUtils.FormatStringByLangID(LangTypeId.ID820198, vo1.condition[0][2]);
                    }
                }
            }
            else if (vo1.type == (int)ConfigWarMakesType.Exp2Type)
            {
                if (vo1.condition.Count > 0 && vo1.condition[0].Count > 2)
                {
                    value = vo1.condition[0][2];
                    var type = vo1.condition[0][0];
                    if (type == 3)
                    {
                        awardItem.title = FGUIUtils.FormatStringByLangID(LangTypeId.ID820196, vo1.condition[0][2]);
                    }
                    else if (type == 4)
                    {
                        awardItem.title = FGUIUtils.FormatStringByLangID(LangTypeId.ID820200, vo1.condition[0][2]);
                    }
                }
            }
            else if (vo1.type == (int)ConfigWarMakesType.DoingCase)
            {
                if (vo1.condition.Count>0&&vo1.condition[0].Count > 0)
                {
                    value = vo1.condition[0][0];
                    awardItem.title = FGUIUtils.FormatStringByLangID(LangTypeId.ID747200, vo1.condition[0][0]);
                }
                else
                {
                    // A row without a completion count is logged as a config error, and its
                    // threshold stays 0.
                    Log.ZeroError("配置错误，没有完成次数id="+vo1.ID);
                }
            }
            else if (vo1.type == (int)ConfigWarMakesType.DoingCase2)
            {
                if (vo1.condition.Count > 0 && vo1.condition[0].Count > 0)
                {
                    value = vo1.condition[0][0];
                    awardItem.title = FGUIUtils.FormatStringByLangID(LangTypeId.ID747205, vo1.condition[0][0]);
                }
                else
                {
                    Log.ZeroError("配置错误，没有完成次数id=" + vo1.ID);
                }
            }else if (vo1.type == (int)ConfigWarMakesType.DoingCase3)
            {
                if (vo1.condition.Count > 0 && vo1.condition[0].Count > 0)
                {
                    value = vo1.condition[0][0];
                    awardItem.title = FGUIUtils.FormatStringByLangID(LangTypeId.ID747205, vo1.condition[0][0]);
                }
                else
                {
                    Log.ZeroError("配置错误，没有完成次数id=" + vo1.ID);
                }
            }
            // Cleared first so a reused item does not carry the previous row's config object.
            awardItem.m_generalItem.data = null;
            if(vo1.Award.Count>0)
            {
                // Only the first award entry is displayed; its fields [0], [1] and [2] are passed
                // to Creation.
                var item1 = new CommonConfigItemData().Creation(vo1.Award[0][0], 0, vo1.Award[0][1], 0,
                    vo1.Award[0][2]);
                if (m_mainWindow != null)
                {
                    m_mainWindow.setItemData(awardItem.m_generalItem, item1);
                }
                else
                {
                    m_carefullySelectWindow.setItemData(awardItem.m_generalItem, item1);
                }
                //玩家是否领取过该奖励？
                if (judgeAwardIsGet(vo1.ID))
                {
                    // m_isGetOne states are 0 not reached, 1 claimable, 2 claimed, and 3 no free
                    // reward in this row.
                    awardItem.m_isGetOne.selectedIndex = 2;
                }
                else if (activityInfo != null)
                {
                    //判断是否可以领取奖品
                    if (activityInfo.Process >= value)
                    {
                        awardItem.m_isGetOne.selectedIndex = 1;
                    }
                    else
                    {
                        awardItem.m_isGetOne.selectedIndex = 0;
                    }
                }
                //可领取情况下才给event
                if (awardItem.m_isGetOne.selectedIndex == 1)
                {
                    // The click handler and the config row are attached only in state 1, so
                    // generalItemClick knows which id to claim. Every other state clears data and
                    // removes the handler.
                    awardItem.m_generalItem.data = vo1;
                    awardItem.m_generalItem.onClick.Add(generalItemClick);
                }
                else
                {
                    awardItem.m_generalItem.data = null;
                    awardItem.m_generalItem.onClick.Remove(generalItemClick);
                }
            }
            else
            {
                // State 3 marks a row with no free reward.
                awardItem.m_isGetOne.selectedIndex = 3;
            }
            var vo2 = lsit[1];
            // Cleared for the same reason as the free item, because items are reused.
            awardItem.m_payItem.data = null;
            if (vo2.Award.Count > 0)
            {
                var item2 = new CommonConfigItemData().Creation(vo2.Award[0][0], 0, vo2.Award[0][1], 0,
                    vo2.Award[0][2]);
                if(m_mainWindow!=null)
                {
                    m_mainWindow.setItemData(awardItem.m_payItem, item2);
                }
                else
                {
                    m_carefullySelectWindow.setItemData(awardItem.m_payItem, item2);
                }

                //玩家是否领取过该奖励？
                if (judgeAwardIsGet(vo2.ID))
                {
                    // The paid track uses the same states, but it also needs nowSelectStage in
                    // stageBuyData. An unbought stage shows 0 even when progress is reached.
                    awardItem.m_isGetTwo.selectedIndex = 2;
                }
                else if (activityInfo != null)
                {
                    //判断是否激活活动
                    if(stageBuyData.Contains(nowSelectStage))
                    {
                        //判断是否可以领取奖品
                        if (activityInfo.Process >= value)
                        {
                            awardItem.m_isGetTwo.selectedIndex = 1;
                        }
                        else
                        {
                            awardItem.m_isGetTwo.selectedIndex = 0;
                        }
                    }
                    else
                    {
                        awardItem.m_isGetTwo.selectedIndex = 0;
                    }
                }
                //可领取情况下才给event
                if (awardItem.m_isGetTwo.selectedIndex == 1)
                {
                    awardItem.m_payItem.data = vo2;
                    // Registered only when claimable, mirroring the free item, so both tracks
                    // share generalItemClick.
                    awardItem.m_payItem.onClick.Add(generalItemClick);
                }
                else
                {
                    awardItem.m_payItem.data = null;
                    awardItem.m_payItem.onClick.Remove(generalItemClick);
                }
            }
            else
            {
                // State 3 marks a row with no paid reward.
                awardItem.m_isGetTwo.selectedIndex = 3;
            }
        }
    }

    /// <summary>
    /// 单项奖励领取
    /// </summary>
    /// <param name="obj"></param>
    private void generalItemClick(EventContext obj)
    {
        var vo = ((obj.sender as GObject).data as ConfigWarMakesVO);
        // data is null on items that are not claimable, so clicks on them send nothing.
        if (vo == null) return;
        // Maps the pass type to its activity type: ExpType to MeltedWar, Exp2Type to RebirthWar,
        // DoingCase to RebirthCasesNew, DoingCase2 to RebirthCasesTwoNew and DoingCase3 to
        // FubenHellWar. It then requests the clicked row's config id.
        if (nowSelectWarMakesType == (int)ConfigWarMakesType.ExpType)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.MeltedWar,vo.ID);
        }else if (nowSelectWarMakesType == (int)ConfigWarMakesType.Exp2Type)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.RebirthWar,vo.ID);
        }else if(nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.RebirthCasesNew, vo.ID);
        }else if (nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase2)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.RebirthCasesTwoNew, vo.ID);
        }else if(nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase3)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.FubenHellWar, vo.ID);
        }
    }

    private void payButtonClick(EventContext obj)
    {
        // data holds the pay id set in stageListClick, or 0 for a bought stage, so a bought stage
        // triggers no recharge.
        var id = (int) (obj.sender as GObject).data;
        if (id != 0)
        {
            HttpNetworkMgr.Ins.httpRecharge(id);
        }
    }

    /// <summary>
    /// 一键领取
    /// </summary>
    private void oneKeyGetBtnClick()
    {
        // Uses the same type-to-activity mapping as generalItemClick, but sends 0 instead of a row
        // id.
        if (nowSelectWarMakesType == (int)ConfigWarMakesType.ExpType)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.MeltedWar,0);
        }
        else if (nowSelectWarMakesType == (int)ConfigWarMakesType.Exp2Type)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.RebirthWar,0);
        }
        else if (nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.RebirthCasesNew, 0);
        }
        else if(nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase2)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.RebirthCasesTwoNew, 0);
        }else if (nowSelectWarMakesType == (int) ConfigWarMakesType.DoingCase3)
        {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.FubenHellWar, 0);
        }
    }
    /// <summary>
    /// 界面刷新
    /// </summary>
    public void UpdateView()
    {
        //重置
        if (nowSelectWarMakesType == (int) ConfigWarMakesType.ExpType)
        {
            // Each branch fetches the activity record for the pass type and sets the panel
            // variant. m_isFreeOfCharge indices 0 to 4 follow the five types in order.
            activityInfo = ActivityModel.Ins.GetActivityById((int) ActivityType.MeltedWar);
            warMakesView.m_isFreeOfCharge.selectedIndex = 0;//免费显示
            warMakesView.m_isShowTime.selectedIndex = 0;//非循环
            warMakesView.m_payNumText1.text = FGUIUtils.FormatStringByLangID(LangTypeId.ID747109);
            if (activityInfo != null)
            {//活动开服时间
                warMakesView.m_txt_time.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime,activityInfo.EndTime)).FlushVars();
            }
        }
        else if (nowSelectWarMakesType == (int) ConfigWarMakesType.Exp2Type)
        {
            activityInfo = ActivityModel.Ins.GetActivityById((int) ActivityType.RebirthWar);
            warMakesView.m_isShowTime.selectedIndex = 0;//非循环
            warMakesView.m_isFreeOfCharge.selectedIndex = 1;//免费显示
            warMakesView.m_payNumText1.text = FGUIUtils.FormatStringByLangID(LangTypeId.ID747110);
            if (activityInfo != null)
            {//活动开服时间
                warMakesView.m_txt_time.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime,activityInfo.EndTime)).FlushVars();
            }
        }else if(nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase)
        {
            activityInfo = ActivityModel.Ins.GetActivityById((int)ActivityType.RebirthCasesNew);
            warMakesView.m_isShowTime.selectedIndex = 0;//非循环
            warMakesView.m_isFreeOfCharge.selectedIndex = 2;//免费显示
            warMakesView.m_payNumText1.text = FGUIUtils.FormatStringByLangID(LangTypeId.ID747202);
            if (activityInfo != null)
            {//活动开服时间
                warMakesView.m_txt_time.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime,activityInfo.EndTime)).FlushVars();
            }
        }
        else if (nowSelectWarMakesType == (int) ConfigWarMakesType.DoingCase2)
        {
            activityInfo = ActivityModel.Ins.GetActivityById((int) ActivityType.RebirthCasesTwoNew);
            warMakesView.m_isShowTime.selectedIndex = 0;//非循环
            warMakesView.m_isFreeOfCharge.selectedIndex = 3;//免费显示
            warMakesView.m_payNumText1.text = FGUIUtils.FormatStringByLangID(LangTypeId.ID747204);
            if (activityInfo != null)
            {//活动开服时间
                warMakesView.m_txt_time.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime,activityInfo.EndTime)).FlushVars();
            }
        }
        else if (nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase3)
        {
            activityInfo = ActivityModel.Ins.GetActivityById((int)ActivityType.FubenHellWar);
            warMakesView.m_isShowTime.selectedIndex = 0;//非循环
            warMakesView.m_isFreeOfCharge.selectedIndex = 4;//免费显示
            warMakesView.m_payNumText1.text = FGUIUtils.FormatStringByLangID(LangTypeId.ID747204);
            if (activityInfo != null)
            {//活动开服时间
                warMakesView.m_txt_time.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime)).FlushVars();
            }
        }
        // With no activity record, the claimed and bought lists keep their previous contents and
        // the tabs are not rebuilt.
        if (activityInfo != null)
        {
            // Both lists are rebuilt from scratch on every update, so ids dropped by the server
            // also disappear here.
            getAwardList.Clear();
            stageBuyData.Clear();
            // Ext3 holds the claimed reward ids as comma-separated integers: "101,102" gives [101,
            // 102].
            if (activityInfo.Ext3 != "")
            {
                var str = activityInfo.Ext3.Split(',');
                for (var i = 0; i < str.Length; i++)
                {
                    getAwardList.Add(int.Parse(str[i]));
                }
            }

            // Ext2 holds the bought stage numbers in the same format and feeds the paid-track
            // checks.
            if (activityInfo.Ext2 !="")
            {
                var str = activityInfo.Ext2.Split(',');
                for (var i = 0; i < str.Length; i++)
                {
                    stageBuyData.Add(int.Parse(str[i]));
                }
            }


            // Setting the tab count runs stageListRenderer for each tab. On the first open this
            // may set nowSelectStage.
            warMakesView.m_stageList.numItems = ConfigWarMakesMgr.Ins.getStage(nowSelectWarMakesType);
            // nowSelectStage 0 (none chosen) maps to tab 0, and stage 2 maps to tab 1. The
            // simulated click runs stageListClick, which reloads the award rows.
            var index = nowSelectStage-1 < 0 ? 0 : nowSelectStage - 1;
            if(index< warMakesView.m_stageList.numItems)
            warMakesView.m_stageList.GetChildAt(index).onClick.Call();
            // ExpType and Exp2Type take the progress label from config, DoingCase uses its own
            // text, and the remaining types share one text.
            if(nowSelectWarMakesType == (int)ConfigWarMakesType.ExpType || nowSelectWarMakesType == (int)ConfigWarMakesType.Exp2Type)
            {
                warMakesView.m_processText.SetVar("name",FGUIUtils.FormatStringByLangID(ConfigWarMakesMgr.Ins.getCLanguageId(nowSelectWarMakesType,1))).SetVar("num",activityInfo.Process.ToString()).FlushVars();
            }else if (nowSelectWarMakesType == (int)ConfigWarMakesType.DoingCase)
            {
                warMakesView.m_processText.SetVar("name", FGUIUtils.FormatStringByLangID(747201)).SetVar("num", activityInfo.Process.ToString()).FlushVars();
            }else
            {
                warMakesView.m_processText.SetVar("name", FGUIUtils.FormatStringByLangID(747203)).SetVar("num", activityInfo.Process.ToString()).FlushVars();
            }
        }
    }

    /// <summary>
    /// 判断是否领取
    /// </summary>
    /// <param name="configId"></param>
    /// <returns></returns>
    private bool judgeAwardIsGet(int configId)
    {
        // Linear search over the claimed ids parsed from Ext3. It returns false until UpdateView
        // has filled the list.
        for (var i = 0; i < getAwardList.Count; i++)
        {
            if (getAwardList[i] == configId)
                return true;
        }

        return false;
    }


    public override void AddListener()
    {
        base.AddListener();
        // While attached, every activity update re-runs UpdateView for the current pass type and
        // stage.
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE,UpdateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE,UpdateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // The flag is set before UpdateView so the stage renderer may pick a default stage. It is
        // cleared afterwards so later updates keep the player's choice.
        isOneOpenWindow = true;
        nowSelectStage = 0;
        if (data != null && data.Length != 0)
        {
            // data[0] is the pass type. Without data, the previously selected type is kept.
            nowSelectWarMakesType = (int) data[0];
        }

        if (stageBuyData == null)
        {
            stageBuyData = new List<int>();
        }
        UpdateView();
        isOneOpenWindow = false;
    }

    public override void Close()
    {
        base.Close();
    }
}
