/*
 * Drives the daily activities window, with a tabbed virtual list of activities, a liveness
 * progress bar with reward boxes, and a weekly schedule panel. Init wires the renderers and click
 * handlers, then clicks tab 0. That click flows through onTabClick and filterList into the
 * activity list renderer, and the list draws each row from ActivityModel runtime data and
 * ConfigActivitiesDailyMgr config. Dispatcher events re-run parts of this: a level change
 * refilters, an activity update refreshes the list and/or the liveness boxes, and a week reply
 * fills and opens the schedule. nowActiveNum, showList and weekRowList are the state these paths
 * share.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using UI_DailyActivities;
using Zero;
using BrinoVex;
using ILGame;
using UI_Public;

public class DailyActivitiesWindow : UIBaseViewMode
{
    /// <summary>
    /// Root view from getUiWindow; Init reads every other child component from it, so it must be
    /// assigned first.
    /// </summary>
    private UI_DailyActivitiesWindow window;
    private UI_awardView awardView;
    private UI_DailyActivitiesScheduleView dailyActivitiesScheduleView;
    /// <summary>
    /// Liveness reward tiers; entry i drives the reward button stored under key i + 1 in
    /// awardItemList.
    /// </summary>
    private List<ConfigActivitiesDegreerewardVO> degreerewardVoList;
    /// <summary>
    /// Keyed 1 to 4 rather than 0 to 3, so tier index i is looked up as i + 1.
    /// </summary>
    private Dictionary<int, UI_awardItemButton> awardItemList;
    /// <summary>
    /// Cached total liveness; updateBoxState and awardItemListClick both compare tier thresholds
    /// against it, so it must be refreshed before either runs.
    /// </summary>
    private int nowActiveNum = 0;
    /// <summary>
    /// Stays null until the first week reply reaches UpdateWeekView; scheduleListRenderer reads it,
    /// so the schedule list is only given items after it is filled.
    /// </summary>
    private List<ProtoVO.PBActivitiesWeekRow> weekRowList;
    /// <summary>
    /// Seven day header components, named week_0 to week_6, highlighted by currentWeek.
    /// </summary>
    private UI_WeekComp[] weeks;
    //当前星期
    private int currentWeek;

    public override string name => nameof(DailyActivitiesWindow);
    public override string Package => "UI_DailyActivities";

    /// <summary>
    /// Builds a fresh list on each access.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    /// <summary>
    /// Activity type per tab, offset by one because tab 0 is an extra leading tab that maps to type
    /// 0.
    /// </summary>
    private List<int> totalType;

    /// <summary>
    /// Config ids for the selected tab after filterList; its Count is the virtual list's item
    /// count.
    /// </summary>
    private List<int> showList;

    /// <summary>
    /// One below the base sort order.
    /// </summary>
    public override int sortOrder
        => base.sortOrder - 1;

    public override void Init()
    {
        window = getUiWindow<UI_DailyActivitiesWindow>();
        awardView = window.m_awardView;
        // The tier list depends on the getIsDropOutActivityTime flag at Init time and is not
        // reloaded later.
        degreerewardVoList = HotSingleton<ConfigActivitiesDegreerewardMgr>.Ins.getDegreerewardList(HotSingleton<ActivityModel>.Ins.getIsDropOutActivityTime());
        awardItemList = new Dictionary<int, UI_awardItemButton>();
        awardItemList[1] = awardView.m_awardItemButton1;
        awardItemList[2] = awardView.m_awardItemButton2;
        awardItemList[3] = awardView.m_awardItemButton3;
        awardItemList[4] = awardView.m_awardItemButton4;
        // The renderer must be set before initTab, because initTab's tab click ends by setting
        // numItems on this list.
        window.m_activitiesList.itemRenderer = activitiesListRenderer;
        window.m_activitiesList.SetVirtual();
        // Closing goes through WindowManager rather than hiding the view directly.
        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        dailyActivitiesScheduleView = window.m_dailyActivitiesScheduleView;
        awardView.m_scheduleButton.onClick.Add(scheduleButtonClick);
        dailyActivitiesScheduleView.m_closeButton.onClick.Add(scheduleCloseButtonClick);
        dailyActivitiesScheduleView.m_scheduleList.itemRenderer = scheduleListRenderer;
        weeks = new UI_WeekComp[7];
        for (int i = 0; i < weeks.Length; i++)
        {
            // `as` yields null if a child is missing or of another type; UpdateWeekView then
            // dereferences weeks[i].
            UI_WeekComp week = dailyActivitiesScheduleView.GetChild($"week_{i}") as UI_WeekComp;
            weeks[i] = week;
        }
        // Must run after awardItemList is filled, since it positions those buttons.
        setAwardListRender();
        InitResource(window.m_cnt_resource);
        // Runs last: it selects tab 0 by invoking its click, which loads showList and populates
        // the activity list.
        initTab();
    }

    //初始化tab组件
    private void initTab()
    {
        window.m_tabList.itemRenderer = tabRender;
        totalType = HotSingleton<ConfigActivitiesDailyMgr>.Ins.GetAllType();
        // One extra slot for the leading tab; e.g. totalType [3, 5] gives three tabs, where tab 2
        // maps to type 5.
        var num = totalType.Count + 1;
        window.m_tabList.numItems = num;
        tabSelectAndRefresh(0);
    }

    /// <summary>
    /// Selects by simulating a click, so selection, data loading and filtering all share
    /// onTabClick; `?.` skips the call when no child is returned.
    /// </summary>
    private void tabSelectAndRefresh(int index)
    {
        var item = window.m_tabList.GetChildAt(index);
        item?.onClick.Call();
    }

    //渲染
    private void tabRender(int index, GObject obj)
    {
        // Tab 0 uses a fixed language id for its title; the others reuse their type value as the
        // language id.
        if (index == 0)
        {
            (obj as UI_generalButton5).title = FGUIUtils.GetStringByLangID(751861);
            obj.data = index;
        }
        else
        {
            (obj as UI_generalButton5).title = FGUIUtils.GetStringByLangID(totalType[index - 1]);
            obj.data = index;
        }

        // List items can be rendered more than once; clearing first keeps each render from adding
        // a second handler that would fire onTabClick twice.
        obj.onClick.Clear();
        obj.onClick.Add(() => onTabClick(obj));
    }

    //点击刷新列表
    private void onTabClick(GObject obj)
    {
        var index = (int)obj.data;
        window.m_tabList.selectedIndex = index;
        // Tab 0 asks the model for type 0; any other tab maps to totalType[index - 1].
        var actType = index == 0 ? 0 : totalType[index - 1];
        showList = HotSingleton<ActivityModel>.Ins.getActivitiesListByType(actType);
        filterList();
    }

    //点击斯凯列
    private void scheduleButtonClick()
    {
        // Only sends the request; the schedule opens when the reply arrives as
        // ACTIVITY_WEEKROW_UPDATE and UpdateWeekView handles it.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivitiesWeek();
    }

    private void scheduleCloseButtonClick()
    {
        window.m_isShowSchedule.selectedIndex = 0;
    }

    private void activitiesListRenderer(int index, GObject obj)
    {
        // Guards against the virtual list asking for an index past showList, which can happen if
        // the list shrank.
        if (index < showList.Count)
        {
            var participationButton = obj as UI_participationButton;
            var vo = HotSingleton<ActivityModel>.Ins.GetDataById(showList[index]);
            var config = HotSingleton<ConfigActivitiesDailyMgr>.Ins.getVO(vo.Id);
            // Controller page 0 shows the liveness counter, page 1 hides it when the activity
            // grants no degree.
            participationButton.m_isShowliveness.selectedIndex = config.maxDegree > 0 ? 0 : 1;
            ((GObject)participationButton.m_name).icon = FGUIUtils.GetLoaderUrl("UI_LanguageResources", config.imgName);
            ((GObject)participationButton.m_activityIcon).icon = FGUIUtils.GetLoaderUrl("UI_DailyActivities", config.icon);
            participationButton.m_activeNum.SetVar("num", vo.Degree.ToString()).SetVar("maxNum", config.maxDegree.ToString()).FlushVars();

            // Chooses texts and the m_activityCtrl page by config id; most branches defer the page
            // choice to UpdateState, and the 203/217/306 and 307 branches add pages UpdateState
            // never sets.
            switch (config.id)
            {
                case 202:
                case 212:
                case 213:
                case 214:
                case 215:
                case 216:
                case 218:
                    // State 1 picks one date language string and every other state the other one.
                    if (vo.State == 1)
                    {
                        participationButton.m_teamAmountText.SetVar("date", FGUIUtils.FormatStringByLangID(742026)).FlushVars();
                    }
                    else
                    {
                        participationButton.m_teamAmountText.SetVar("date", FGUIUtils.FormatStringByLangID(742025)).FlushVars();
                    }

                    participationButton.m_teamAmountText.SetVar("role", FGUIUtils.FormatStringByLangID(config.teamAmount[0])).FlushVars();
                    participationButton.m_activityTimeText.SetVar("time", FGUIUtils.FormatStringByLangID(config.activityTime[0])).FlushVars();
                    UpdateState(participationButton, vo);
                    break;
                case 203:
                case 217:
                case 306:
                    participationButton.m_teamAmountText.SetVar("date", FGUIUtils.FormatStringByLangID(742025)).FlushVars();
                    participationButton.m_teamAmountText.SetVar("role", FGUIUtils.FormatStringByLangID(config.teamAmount[0])).FlushVars();
                    participationButton.m_activityTimeText.SetVar("time", FGUIUtils.FormatStringByLangID(config.activityTime[0])).FlushVars();
                    // For 306 a non-zero state swaps in the second teamAmount and activityTime
                    // entries and shows page 5, while state 0 shows page 4.
                    if (config.id == 306)
                    {
                        if (vo.State != 0)
                        {
                            participationButton.m_teamAmountText.SetVar("role", FGUIUtils.FormatStringByLangID(config.teamAmount[1])).FlushVars();
                            participationButton.m_activityTimeText.SetVar("time", FGUIUtils.FormatStringByLangID(config.activityTime[1])).FlushVars();
                            participationButton.m_activityCtrl.selectedIndex = 5;
                        }
                        else
                        {
                            participationButton.m_activityCtrl.selectedIndex = 4;
                        }
                    }
                    else if (vo.State == 2)
                    {
                        participationButton.m_activityCtrl.selectedIndex = 3;
                        int maxLevel;
                        int minLevel;
                        // GetLevelLimit's result picks between two format strings, and both
                        // receive the min and max levels.
                        if (vo.GetLevelLimit(out minLevel, out maxLevel))
                        {
                            participationButton.m_txtLevel.text = FGUIUtils.FormatStringByLangID(742028, minLevel, maxLevel);
                        }
                        else
                        {
                            participationButton.m_txtLevel.text = FGUIUtils.FormatStringByLangID(742027, minLevel, maxLevel);
                        }
                    }
                    else if (vo.State == 0)
                    {
                        participationButton.m_activityCtrl.selectedIndex = 1;
                    }
                    else if (vo.State == 3)
                    {
                        participationButton.m_activityCtrl.selectedIndex = 2;
                    }
                    else if (vo.State == 4)
                    {
                        participationButton.m_activityCtrl.selectedIndex = 5;
                    }
                    else
                    {
                        participationButton.m_activityCtrl.selectedIndex = 0;
                    }
                    break;
                case 307:
                    // SetVar without FlushVars here; the FlushVars on the next line applies both
                    // variables at once.
                    participationButton.m_teamAmountText.SetVar("date", "");
                    participationButton.m_teamAmountText.SetVar("role", FGUIUtils.FormatStringByLangID(config.teamAmount[0])).FlushVars();
                    participationButton.m_activityTimeText.SetVar("time", FGUIUtils.FormatStringByLangID(config.activityTime[0])).FlushVars();
                    // State 6 has its own page 6; other states use the shared mapping.
                    if (vo.State == 6)
                    {
                        participationButton.m_activityCtrl.selectedIndex = 6;
                    }
                    else
                    {
                        UpdateState(participationButton, vo);
                    }
                    break;
                case 201:
                    participationButton.m_teamAmountText.SetVar("date", "");
                    participationButton.m_teamAmountText.SetVar("role", FGUIUtils.FormatStringByLangID(config.teamAmount[0])).FlushVars();
                    // While the GuoQingTask activity exists, id 201 takes its time text from
                    // ConfigNationalDayConstantVO rather than from the config.
                    if (HotSingleton<ActivityModel>.Ins.HasActivity(ActivityType.GuoQingTask))
                    {
                        participationButton.m_activityTimeText.SetVar("time", FGUIUtils.FormatStringByLangID(ConfigNationalDayConstantVO.QuestionChoiceTime)).FlushVars();
                    }
                    else
                    {
                        participationButton.m_activityTimeText.SetVar("time", FGUIUtils.FormatStringByLangID(config.activityTime[0])).FlushVars();
                    }
                    UpdateState(participationButton, vo);
                    break;
                case 308:
                    participationButton.m_teamAmountText.SetVar("date", "");
                    participationButton.m_teamAmountText.SetVar("role", FGUIUtils.FormatStringByLangID(config.teamAmount[0])).FlushVars();
                    participationButton.m_activityTimeText.SetVar("time", FGUIUtils.FormatStringByLangID(config.activityTime[0])).FlushVars();

                    UpdateState(participationButton, vo);
                    break;
                default:
                    participationButton.m_teamAmountText.SetVar("date", "");
                    participationButton.m_teamAmountText.SetVar("role", FGUIUtils.FormatStringByLangID(config.teamAmount[0])).FlushVars();
                    participationButton.m_activityTimeText.SetVar("time", FGUIUtils.FormatStringByLangID(config.activityTime[0])).FlushVars();
                    UpdateState(participationButton, vo);
                    break;
            }
            // A negative maxCount shows a fixed language string instead of a count; otherwise it
            // shows "Count/TotalCount", e.g. Count 2 and TotalCount 5 give "2/5".
            if (config.maxCount >= 0)
            {
                if (config.id == 201
                    && HotSingleton<ActivityModel>.Ins.HasActivity(ActivityType.GuoQingTask))
                {
                    // During GuoQingTask the denominator for 201 is fixed at 1.
                    participationButton.m_num.text = $"{vo.Count}/{1}";
                }
                else
                {
                    participationButton.m_num.text = $"{vo.Count}/{vo.TotalCount}";
                }
            }
            else
            {
                participationButton.m_num.text = FGUIUtils.GetStringByLangID(744008);
            }

            // Rows are recycled by the virtual list, so the runtime data and the config are
            // rebound and the handlers replaced on every render.
            participationButton.m_particiButton.data = vo;
            participationButton.m_particiButton.onClick.Clear();
            participationButton.m_particiButton.onClick.Add(particiButtonClick);
            participationButton.m_tipsBtn.data = config;
            participationButton.m_tipsBtn.onClick.Clear();
            participationButton.m_tipsBtn.onClick.Add(activityIconClick);
        }
    }

    /// <summary>
    /// Shared state-to-page mapping: 2 → page 3 with level text, 0 → page 1, 3 → page 2, any other
    /// state → page 0.
    /// </summary>
    private void UpdateState(UI_participationButton item, DailyActivitiesData data)
    {
        if (data.State == 2)
        {
            item.m_activityCtrl.selectedIndex = 3;
            int maxLevel;
            int minLevel;
            if (data.GetLevelLimit(out minLevel, out maxLevel))
            {
                item.m_txtLevel.text = FGUIUtils.FormatStringByLangID(742028, minLevel, maxLevel);
            }
            else
            {
                item.m_txtLevel.text = FGUIUtils.FormatStringByLangID(742027, minLevel, maxLevel);
            }
        }
        else if (data.State == 0)
        {
            item.m_activityCtrl.selectedIndex = 1;
        }
        else if (data.State == 3)
        {
            item.m_activityCtrl.selectedIndex = 2;
        }
        else
        {
            item.m_activityCtrl.selectedIndex = 0;
        }
    }

    //参与活动点击
    private void particiButtonClick(EventContext obj)
    {
        // The sender is the participate button, whose data was set to the runtime
        // DailyActivitiesData by the row renderer.
        var data = ((GObject)obj.sender).data as DailyActivitiesData;
        var vo = HotSingleton<ConfigActivitiesDailyMgr>.Ins.getVO(data.Id);
        if (vo != null)
        {
            // For 201 and 209 any non-zero state ends here: states 1 and 4 show prompt[1], state 2
            // shows prompt[0] with the required level, and other states return silently.
            if (data.State != 0)
            {
                if (vo.id == 201 || vo.id == 209)
                {
                    if (data.State == 1 || data.State == 4)
                    {
                        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(vo.prompt[1]);
                    }
                    else if (data.State == 2)
                    {
                        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(vo.prompt[0], vo.level);
                    }

                    return;
                }
            }

            // Navigation priority: an NPC target wins and also closes this window, then a UI id,
            // then the per-id special cases below.
            if (vo.toNPC != 0)
            {
                FGUIUtils.AutoMoveNPCPos(vo.toNPC);
                closeButtonClick();
            }
            else if (vo.toUI != 0)
            {
                Singleton<WindowManager>.Instance.OpenWindowById(vo.toUI);
            }
            else
            {
                if (vo.id == 204)
                {
                    HotSingleton<ProxyMgr>.Ins.npcProxy.ReqTakeDayTask(vo.task);
                }
                else if (vo.id == 211)
                {
                    Log.Zero2("请求龙潮数据");
                    HotSingleton<ProxyMgr>.Ins.dragonProxy.ReqDragonInfo();
                }
                else if (vo.id == 209)
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70541);
                }

                // 207 paths to the NPC that EquipPathfinding maps from the player's birthplace;
                // with no mapping nothing happens.
                if (vo.id == 207
                    && ConfigAllControlVO.EquipPathfinding.TryGetValue(HotSingleton<PlayerModel>.Ins.PlayerData.Birthplace, out int npcId))
                {
                    FGUIUtils.AutoMoveNPCPos(npcId);
                    if (Singleton<WindowManager>.Instance.IsOpenWindow<BagWindow>())
                    {
                        Singleton<WindowManager>.Instance.Close<BagWindow>();
                    }
                }

                if (vo.id == 308)
                {
                    Singleton<WindowManager>.Instance.Open<WorldBossWindow>();
                }
            }
        }
    }

    //图标点击
    private void activityIconClick(EventContext obj)
    {
        var confg = ((GObject)obj.sender).data as ConfigActivitiesDailyVO;
        if (confg != null)
        {
            HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.DailyActivities, TipsType.NormalItem, obj.sender, confg);
        }
    }

    /// <summary>
    /// The nested daily list shares a renderer that reads its row from the inner list's data, so
    /// data must be set before numItems triggers rendering.
    /// </summary>
    private void scheduleListRenderer(int index, GObject obj)
    {
        UI_scheduleItemButton scheduleItem = obj as UI_scheduleItemButton;
        scheduleItem.m_dailyList.itemRenderer = dailyChildRender;
        if (index < weekRowList.Count)
        {
            var data = weekRowList[index];
            scheduleItem.m_timeText.text = data.Time;
            scheduleItem.m_dailyList.data = data;
            scheduleItem.m_dailyList.numItems = data.Items.Count;
            // Sizes the list for the next multiple of seven above the item count, e.g. 5 items
            // give 7 and 10 items give 14.
            scheduleItem.m_dailyList.ResizeToFit((data.Items.Count / 7 + 1) * 7);

        }
    }

    private void dailyChildRender(int index, GObject obj)
    {
        // The parent is the nested list whose data scheduleListRenderer set to this row.
        var parent = obj.parent.data as ProtoVO.PBActivitiesWeekRow;
        var weekComp = obj as UI_DailyActivityComps;
        // Indexes past the row's items show the empty content state.
        if (index < parent.Items.Count)
        {
            var data = parent.Items[index];
            // LangId 0 means no entry and shows the empty state; setStringLang returns "" for it
            // as well.
            if (data.LangId > 0)
            {
                weekComp.m_contentState.selectedIndex = 0;
            }
            else
            {
                weekComp.m_contentState.selectedIndex = 1;
            }
            weekComp.m_title.text = setStringLang(data);
        }
        else
        {
            weekComp.m_contentState.selectedIndex = 1;
        }
        // Index modulo 7 is the day column, which is highlighted when it equals today's
        // Monday-based index.
        if (index % 7 == currentWeek)
        {
            weekComp.m_selectState.selectedIndex = 1;
        }
        else
        {
            weekComp.m_selectState.selectedIndex = 0;
        }
    }

    private string setStringLang(ProtoVO.PBActivitiesWeekItem data)
    {
        if (data.LangId == 0)
        {
            return "";
        }

        // Parameters "1V1", "2V2" and "5V5" are replaced by language strings and the rest pass
        // through, then all fill the LangId template; e.g. ["2V2", "3"] becomes [localized text,
        // "3"].
        if (data.Params.Count > 0)
        {
            var datas = new string[data.Params.Count];
            for (var i = 0; i < data.Params.Count; i++)
            {
                if (data.Params[i] == "1V1")
                {
                    datas[i] = FGUIUtils.GetStringByLangID(744001);
                }
                else if (data.Params[i] == "2V2")
                {
                    datas[i] = FGUIUtils.GetStringByLangID(744002);
                }
                else if (data.Params[i] == "5V5")
                {
                    datas[i] = FGUIUtils.GetStringByLangID(744003);
                }
                else
                {
                    datas[i] = data.Params[i];
                }
            }

            return string.Format(FGUIUtils.GetStringByLangID(data.LangId), datas);
        }

        return FGUIUtils.GetStringByLangID(data.LangId);
    }

    /// <summary>
    /// index 为0时更新所有 1 更新列表  2 更新活跃度
    /// </summary>
    public void UpdateView(int typeIndex = 0)
    {
        // Subscribed to ACTIVITY_DAILYACTIVITIES_UPDATE; Show calls it with the default 0 to
        // refresh both parts.
        if (typeIndex == 1)
        {
            // Re-clicks the current tab so that the list is reloaded and refiltered.
            tabSelectAndRefresh(window.m_tabList.selectedIndex);
        }
        else if (typeIndex == 2)
        {
            nowActiveNum = HotSingleton<ActivityModel>.Ins.total_degree;
            awardView.m_activeAllNum.text = nowActiveNum.ToString();
            updateBoxState();
        }
        else
        {
            tabSelectAndRefresh(window.m_tabList.selectedIndex);
            nowActiveNum = HotSingleton<ActivityModel>.Ins.total_degree;
            awardView.m_activeAllNum.text = nowActiveNum.ToString();
            updateBoxState();
        }
    }

    /// <summary>
    /// Per tier: reached and already rewarded → page 0, reached but unclaimed → page 2, not reached
    /// → page 1.
    /// </summary>
    private void updateBoxState()
    {
        awardView.m_activeSlider.value = nowActiveNum;
        for (var i = 0; i < degreerewardVoList.Count; i++)
        {
            if (nowActiveNum >= degreerewardVoList[i].degree)
            {
                if (HotSingleton<ActivityModel>.Ins.isRewardedList(degreerewardVoList[i].id))
                {
                    awardItemList[i + 1].m_isLight.selectedIndex = 0;
                }
                else
                {
                    awardItemList[i + 1].m_isLight.selectedIndex = 2;
                }
            }
            else
            {
                awardItemList[i + 1].m_isLight.selectedIndex = 1;
            }
        }
    }

    private void setAwardListRender()
    {
        if (degreerewardVoList != null)
        {
            // The slider maximum is the last tier's degree, so the full bar equals that tier.
            awardView.m_activeSlider.max = degreerewardVoList[degreerewardVoList.Count - 1].degree;
            for (var i = 0; i < degreerewardVoList.Count; i++)
            {
                var item = awardItemList[i + 1];
                // Centers the button on its point along the slider, e.g. slider x 100, width 400,
                // max 100, degree 50 and button width 60 give 100 + 200 - 30 = 270.
                item.x = awardView.m_activeSlider.x + awardView.m_activeSlider.width * (float)(degreerewardVoList[i].degree / awardView.m_activeSlider.max) - (item.width / 2);
                item.m_activeNumButton.title = degreerewardVoList[i].degree.ToString();
                // Icon page follows the tier position, not the tier id.
                item.m_iconCon.selectedIndex = i;
                item.data = degreerewardVoList[i];
                item.onClick.Add(awardItemListClick);
            }
        }
    }

    /// <summary>
    /// Claims the tier when it is reached and not yet rewarded; in every other case it opens the
    /// gift list window with the tier's degreereward.
    /// </summary>
    private void awardItemListClick(EventContext obj)
    {
        var vo = ((GObject)obj.sender).data as ConfigActivitiesDegreerewardVO;

        if (vo != null)
        {
            if (nowActiveNum >= vo.degree && !HotSingleton<ActivityModel>.Ins.isRewardedList(vo.id))
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivitiesDailyReward(vo.id);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(vo.degreereward);
            }
        }
    }

    /// <summary>
    /// Each subscription here must be undone in RemoveListener with the same handler.
    /// </summary>
    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.PLAYER_LEVEL_CHANGE, UpdateList);
        EventDispatcher.AddEventListener<int>(EventID.ACTIVITY_DAILYACTIVITIES_UPDATE, UpdateView);
        EventDispatcher.AddEventListener<ProtoVO.AckActivitiesWeek>(EventID.ACTIVITY_WEEKROW_UPDATE, UpdateWeekView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.PLAYER_LEVEL_CHANGE, UpdateList);
        EventDispatcher.RemoveEventListener<int>(EventID.ACTIVITY_DAILYACTIVITIES_UPDATE, UpdateView);
        EventDispatcher.RemoveEventListener<ProtoVO.AckActivitiesWeek>(EventID.ACTIVITY_WEEKROW_UPDATE, UpdateWeekView);
        base.RemoveListener();
    }



    /// <summary>
    /// Copies the reply rows, sorts them by Id ascending, computes today's weekday, fills the
    /// schedule list and then shows the schedule panel.
    /// </summary>
    private void UpdateWeekView(object obj)
    {
        if (obj != null && obj is ProtoVO.AckActivitiesWeek)
        {
            var data = obj as ProtoVO.AckActivitiesWeek;
            if (weekRowList == null)
            {
                weekRowList = new List<ProtoVO.PBActivitiesWeekRow>();
            }
            else
            {
                weekRowList.Clear();
            }
            for (int i = 0; i < data.Datas.Count; i++)
            {
                weekRowList.Add(data.Datas[i]);
            }
            //排序
            weekRowList.Sort((a, b) => a.Id - b.Id);
            // Treats ServerTime as seconds after the Unix epoch and adds eight hours, so the
            // weekday is that of a UTC+8 clock.
            DateTime dt = new DateTime(1970, 01, 01, 00, 00, 00);
            dt = dt.AddHours(8);
            dt = dt.AddSeconds(HotSingleton<ZeroTimerManager>.Ins.ServerTime);
            int week = (int)dt.DayOfWeek;
            // Converts Sunday-first DayOfWeek to a Monday-first index, e.g. Sunday 0 → 6 and
            // Monday 1 → 0.
            currentWeek = week == 0 ? 6 : week - 1;
            // currentWeek is set before numItems, because setting it renders rows whose cells use
            // currentWeek for their highlight.
            dailyActivitiesScheduleView.m_scheduleList.numItems = weekRowList.Count;
            for (int i = 0; i < weeks.Length; i++)
            {
                weeks[i].m_selectType.selectedIndex = i == currentWeek ? 1 : 0;
            }
            window.m_isShowSchedule.selectedIndex = 1;
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<DailyActivitiesWindow>();
    }

    /// <summary>
    /// Runs on PLAYER_LEVEL_CHANGE and reloads the selected tab's list without re-clicking it, so
    /// filterList applies the new level.
    /// </summary>
    private void UpdateList()
    {
        var index = window.m_tabList.selectedIndex;
        var actType = index == 0 ? 0 : totalType[index - 1];
        showList = HotSingleton<ActivityModel>.Ins.getActivitiesListByType(actType);
        filterList();
    }


    //过滤一些活动的数据
    private void filterList()
    {
        // Ids to drop are collected first and removed afterwards, so showList isn't modified while
        // it is being iterated.
        List<int> rList = new List<int>();
        for (int i = 0; i < showList.Count; i++)
        {
            var vo = HotSingleton<ActivityModel>.Ins.GetDataById(showList[i]);
            var config = HotSingleton<ConfigActivitiesDailyMgr>.Ins.getVO(vo.Id);
            // Activities 301, 302 and 303 stay only while the player level is within taskLevel[0]
            // to taskLevel[1] inclusive, e.g. [30, 50] drops level 25 and keeps 50.
            if (config.id == 301 || config.id == 302
                || config.id == 303)
            {
                if (HotSingleton<PlayerModel>.Ins.PlayerData.Level < config.taskLevel[0]
                || HotSingleton<PlayerModel>.Ins.PlayerData.Level > config.taskLevel[1])
                {
                    rList.Add(showList[i]);
                }
            }
        }
        for (int i = 0; i < rList.Count; i++)
        {
            showList.Remove(rList[i]);
        }
        rList.Clear();
        // Setting numItems makes the virtual list render again with the filtered ids.
        window.m_activitiesList.numItems = showList.Count;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
