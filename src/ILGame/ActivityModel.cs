/*
 * Keeps the client-side state of many in-game activities in one shared singleton, filled from
 * server acknowledgement messages and read by windows and red-dot logic. The core path is
 * SetActivitys and DelActivitys, which keep two indexes in step: activityInfos by config id and
 * activityInfoLists by ActivityType. After each change they recompute the dependent red dots and
 * broadcast ACTIVITY_COMMON_UPDATE. The other regions each cache one kind of ack, such as the
 * lucky-cash wheel, timed questions, daily tasks, VIP state, month cards, chronicle entries, first
 * charge and limited gifts, and most of them fire an event after storing it. Init creates the
 * dictionaries that SetActivitys, DelActivitys and setActivitiesData index into, so it has to run
 * before them; Destroy clears them again. Each ACTIVITY_TRIGGERWINDOW_UPDATE walks a fixed
 * priority list and opens at most one preview window, and per-role timestamps limit repeats by day
 * or week.
 */
using System;
using System.Collections.Generic;
using Zero;
using BrinoVex;
using UnityEngine;
using ProtoVO;
using UnityEngine.UI;



namespace ILGame
{
    /// <summary>
    /// Reached as HotSingleton&lt;ActivityModel&gt;.Ins, and the class uses that same accessor on
    /// itself in CheckFirstRecharge, CheckHasReward, CurHolidayGiftVO and the reward-state check.
    /// </summary>
    class ActivityModel : HotSingleton<ActivityModel>
    {
        #region new
        // 红点 月卡 对应 配置id
        private Dictionary<int, MonthlyCardInfo> monthlyCardInfoDic;
        /// <summary>
        /// Built once and then sorted by numeric enum value, so the enum's values decide which
        /// window is tried first, not the order of the Add calls.
        /// </summary>
        private List<ActivityType> activityPopUpOrder;
        /// <summary>
        /// Types whose preview window has already been shown. A type in this set is skipped by
        /// every later OpenActivityPopUp until Destroy clears the set.
        /// </summary>
        private HashSet<ActivityType> activityPopUpOpened;
        #endregion

        #region 福利在线抽奖----------
        /// <summary>
        /// Primary index by ConfigId. Each ActivityInfo stored here is the same object as the one
        /// held in activityInfoLists, so calling Init on an entry here updates both views at once.
        /// </summary>
        private Dictionary<int, ActivityInfo> activityInfos;
        /// <summary>
        /// Secondary index grouped by ActivityType. List order is arrival order, so
        /// GetActivityByType and most type checks look only at the entry that arrived first.
        /// </summary>
        private Dictionary<ActivityType, List<ActivityInfo>> activityInfoLists;
        #endregion
        #region 宝图任务水果机buff---------------
        /// <summary>
        /// Reward items of the wheel in config order, rebuilt by each SetLuckyCashInfo call.
        /// </summary>
        private List<BagItem> luckyCashInfos = new List<BagItem>();
        /// <summary>
        /// Maps each award config id from the ack to a 1-based slot number. For example, Ids [31,
        /// 42] give {31:1, 42:2}, and a result id is turned into a slot through this map.
        /// </summary>
        private Dictionary<int, int> itemIndexDic = new Dictionary<int, int>();
        #endregion
        #region 答题卡----------
        /// <summary>
        /// Questions in server order, indexed by the 0-based mCurQuestionIndex.
        /// </summary>
        private List<Question> questionList = new List<Question>();
        /// <summary>
        /// Number of questions in a full round. IsFinish treats index MaxQuestion - 1 as the last
        /// question.
        /// </summary>
        public int MaxQuestion = 15;//结算问题数量
        #endregion
        /// <summary>
        /// Returns the model to an empty state for the next session. Activity timers are stopped
        /// first, then the collections are emptied and flags are reset. isRecommend is recomputed
        /// from the build rather than cleared, so it ends up with the same value Init gives it.
        /// </summary>
        public override void Destroy()
        {
            activitiesData.Clear();
            typeDic.Clear();

            rewarded_box.Clear();
            // 清空 活动 计时器
            foreach (var item in this.activityInfos)
            {
                // Each timer is stopped while its owner can still be reached; once the dictionary
                // is cleared, this class holds no reference through which to stop it.
                item.Value.clearTimer();
            }
            this.activityInfos.Clear();
            this.activityInfoLists.Clear();
            this.monthlyCardInfoDic.Clear();
            this.m_questRemainTime = 0;
            this.m_hasQuestActivity = false;
            this.m_isOpenGiftWindow = false;
            // 重置 为默认 
            this.haveCode = -2;
            this.recommendCode = "";
            //企业中心IOS非大陆手机号已锁定不开放
            //企业中心安卓企业中心Vivo打包环境已锁定开
            this.isRecommend = HotSingleton<ConfigServiceMgr>.Ins.IsShowInviteActivity(Application.identifier);
            this.isSevenDayActivity = false;
            this.ackNoviceSevenDay = null;
            this.ackGetReferralCode = null;
            this.ackUploadReferralUsers = null;
            this.TikTokRewardData = null;

            //限时直购礼包
            this.dic_PBLimitGiftInfo.Clear();
            // Restores the same starting value the field declaration uses.
            this.LimitedGiftCountdown = Int32.MaxValue;
            this.list_PBLimitGiftInfo.Clear();
            this.dic_LimitGiftActivityInfo.Clear();
            this.list_LimitGiftActivityInfo.Clear();
            // Guarded because this set is created lazily by initActivityPopUpOrder, unlike the
            // collections cleared above.
            if (this.activityPopUpOpened != null)
            {
                this.activityPopUpOpened.Clear();
            }
            Log.ZeroError("删除活动系统列表成功");
        }
        #region 初始化
        /// <summary>
        /// Allocates the activity dictionaries, subscribes to the pop-up trigger event and builds
        /// the pop-up priority list.
        /// </summary>
        protected override void Init()
        {
            this.activitiesData = new Dictionary<int, DailyActivitiesData>();
            this.rewarded_box = new List<int>();
            this.activityInfos = new Dictionary<int, ActivityInfo>();
            this.activityInfoLists = new Dictionary<ActivityType, List<ActivityInfo>>();
            this.isRecommend = HotSingleton<ConfigServiceMgr>.Ins.IsShowInviteActivity(Application.identifier);
            this.monthlyCardInfoDic = new Dictionary<int, MonthlyCardInfo>();
            // From here on, each ACTIVITY_TRIGGERWINDOW_UPDATE runs OpenActivityPopUp, which opens
            // at most one pending preview window per event.
            EventDispatcher.AddEventListener(EventID.ACTIVITY_TRIGGERWINDOW_UPDATE, OpenActivityPopUp);
            initActivityPopUpOrder();
            Log.ZeroError("初始化活动系统列表成功");
        }

        /// <summary>
        /// Both collections are created only while null, so a repeated call keeps the existing
        /// order and the set of windows already shown.
        /// </summary>
        private void initActivityPopUpOrder()
        {
            if (this.activityPopUpOrder == null)
            {
                this.activityPopUpOrder = new List<ActivityType>();
                this.activityPopUpOrder.Add(ActivityType.QiXiBox);
                this.activityPopUpOrder.Add(ActivityType.MonthCardActivity);
                this.activityPopUpOrder.Add(ActivityType.CarefullySelectWarMakes);
                this.activityPopUpOrder.Add(ActivityType.CarefullySelectShop);
                // Sorts ascending by the enum's integer value. If MonthCardActivity had a lower
                // value than QiXiBox, it would be tried first even though it is added second.
                this.activityPopUpOrder.Sort((a, b) => { return ((int)a).CompareTo((int)b); });
            }

            if (this.activityPopUpOpened == null)
            {
                this.activityPopUpOpened = new HashSet<ActivityType>();
            }
        }

        #endregion

        #region 活动系统
        /// <summary>
        /// ContinuousRecharge activities get the ContinuousRechargeData subclass and every other
        /// type gets the base class. Both are initialised from the same protobuf before being
        /// returned.
        /// </summary>
        private ActivityInfo createActivityInfo(PBActivityInfo data)
        {
            ActivityInfo activityInfo = null;
            if (data.ActivityType == (int)ActivityType.ContinuousRecharge)
            {
                activityInfo = new ContinuousRechargeData();
                activityInfo.Init(data);
            }
            else
            {
                activityInfo = new ActivityInfo();
                activityInfo.Init(data);
            }
            return activityInfo;
        }

        /// <summary>
        /// Merges a batch of activity infos. Each one updates the existing object or creates a new
        /// one in activityInfos, and is then linked into its type list at most once. Red dots and
        /// the update event run once after the whole batch. For example, an ack holding config 5 of
        /// a type not seen before creates the type list [5]; a later ack with config 5 again only
        /// re-runs Init on that object.
        /// </summary>
        public void SetActivitys(AckActivityInfo ackActivityInfo)
        {
            for (int i = 0; i < ackActivityInfo.Infos.Count; i++)
            {
                PBActivityInfo info = ackActivityInfo.Infos[i];
                ActivityType actType = (ActivityType)info.ActivityType;
                
                // Updating in place keeps the reference held by the type list valid, so no
                // re-linking is needed.
                if (activityInfos.ContainsKey(info.ConfigId))
                {
                    activityInfos[info.ConfigId].Init(info);
                }
                else
                {
                    ActivityInfo actInfo = createActivityInfo(ackActivityInfo.Infos[i]);
                    activityInfos.Add(actInfo.ConfigId, actInfo);
                }
                if (activityInfoLists.ContainsKey(actType))
                {
                    // A linear scan by ConfigId keeps each config id at most once per type list.
                    bool isNew = true;
                    for (int j = 0; j < activityInfoLists[actType].Count; j++)
                    {
                        if (activityInfoLists[actType][j].ConfigId == info.ConfigId)
                        {
                            isNew = false;
                            break;
                        }
                    }
                    if (isNew)
                    {
                        ActivityInfo activityInfo = activityInfos[info.ConfigId];
                        activityInfoLists[actType].Add(activityInfo);
                    }
                }
                else
                {
                    List<ActivityInfo> list = new List<ActivityInfo>();
                    ActivityInfo activityInfo = activityInfos[info.ConfigId];
                    list.Add(activityInfo);
                    activityInfoLists.Add(actType, list);
                    // ACTIVITY_COMMON_NEW fires only when the ack carries exactly one info and
                    // that info starts a new type list. A multi-entry ack adds new types silently,
                    // and listeners get only the final ACTIVITY_COMMON_UPDATE.
                    if (ackActivityInfo.Infos.Count == 1)
                    {
                        EventID.ACTIVITY_COMMON_NEW.gameEventNotifyAll((int)actType);
                    }
                }
                // For both limited-gift types, the limited-gift caches are rebuilt from the first
                // entry of each type, and ResAckLimitGift is raised once per such info inside the
                // loop.
                if (info.ActivityType == (int)ActivityType.LimitGift || info.ActivityType == (int)ActivityType.LimitRechargeGift)
                {
                    GetLimitedActivityByType((ActivityType)info.ActivityType);
                    EventID.ResAckLimitGift.gameEventNotifyAll(false);
                }
            }
            
            // Runs once after the loop so the red dots see the whole batch.
            updateActivityRedPoint();

            EventID.ACTIVITY_COMMON_UPDATE.gameEventNotifyAll();
        }

        /// <summary>
        /// Removes activities by config id; ids not present are ignored. Limited-gift cache cleanup
        /// runs only when the activity's type list exists. The update event and ResAckLimitGift
        /// fire even if nothing was removed.
        /// </summary>
        public void DelActivitys(AckDelActivity ackDelActivity)
        {
            for (int i = 0; i < ackDelActivity.Acts.Count; i++)
            {
                int activityId = ackDelActivity.Acts[i];
                if (activityInfos.ContainsKey(activityId))
                {
                    ActivityInfo info = activityInfos[activityId];
                    ActivityType actType = info.ActType;
                    if (activityInfoLists.ContainsKey(actType))
                    {
                        // Removal by reference works because the list holds the same object that
                        // activityInfos does.
                        activityInfoLists[info.ActType].Remove(info);
                        if (activityInfoLists[actType].Count == 0)
                        {
                            // An empty list is dropped because HasActivity ends with a
                            // key-presence test; an empty list left behind would still report the
                            // type as present.
                            activityInfoLists.Remove(actType);
                        }
                        if ((info.ActType == ActivityType.LimitGift) || info.ActType == ActivityType.LimitRechargeGift)
                        {
                            RemoveLimitedActivityByType(info);
                        }
                    }
                    activityInfos.Remove(activityId);
                }
            }

            updateActivityRedPoint();

            EventID.ACTIVITY_COMMON_UPDATE.gameEventNotifyAll();
            EventID.ResAckLimitGift.gameEventNotifyAll(false);
        }

        /// <summary>
        /// Drops the whole type list and each of its entries from activityInfos.
        /// </summary>
        public void DelActivityByType(ActivityType actType)
        {
            // Removes only the index entries; limited-gift caches and activity timers are not
            // touched here.
            if (activityInfoLists.ContainsKey(actType))
            {
                List<ActivityInfo> list = activityInfoLists[actType];
                for (int i = 0; i < list.Count; i++)
                {
                    int activityId = list[i].ConfigId;
                    if (activityInfos.ContainsKey(activityId))
                    {
                        activityInfos.Remove(activityId);
                    }
                }
                activityInfoLists.Remove(actType);
            }

            // Red dots and the update event run even when the type was not present.
            updateActivityRedPoint();

            EventID.ACTIVITY_COMMON_UPDATE.gameEventNotifyAll();
        }

        /// <summary>
        /// Recomputes the two red dots that depend on activity lists: the select-gift dot and the
        /// online-lottery dot.
        /// </summary>
        private void updateActivityRedPoint()
        {
            updateGiftRedPoint();
            updateWelfareOnlineRedPoint();
        }

        /// <summary>
        /// Returns the live dictionary. Removing entries through it would leave activityInfoLists
        /// out of step with it.
        /// </summary>
        public Dictionary<int, ActivityInfo> ActivityInfos
        {
            get { return this.activityInfos; }
        }
        /// <summary>
        /// Returns the live type list, or null for an unknown type, so callers must check for null
        /// before indexing.
        /// </summary>
        public List<ActivityInfo> GetActivitiesByType(ActivityType actType)
        {
            if (activityInfoLists.ContainsKey(actType))
            {
                return activityInfoLists[actType];
            }
            return null;
        }

        /// <summary>
        /// Returns the entry that arrived first for the type, or null when the type is absent or
        /// its list is empty.
        /// </summary>
        public ActivityInfo GetActivityByType(ActivityType actType)
        {
            if (activityInfoLists.ContainsKey(actType) && activityInfoLists[actType].Count > 0)
            {
                return activityInfoLists[actType][0];
            }
            return null;
        }

        public ActivityInfo GetActivityById(int configId)
        {
            if (activityInfos.ContainsKey(configId))
            {
                return activityInfos[configId];
            }
            return null;
        }

        /// <summary>
        /// Decides in a fixed order. When either ConfigServiceMgr check is true, the listed types
        /// report false whatever data exists. WelfareOnlineLottery depends only on presence.
        /// HolidayGift also needs its first entry to have Ext1 "1" and a reward state other than
        /// GetPassed. After that, any type whose first entry has IsShow true reports false. For
        /// example, a SelectGift list whose first entry has IsShow false returns true.
        /// </summary>
        public bool HasActivity(ActivityType actType)
        {
            if (HotSingleton<ConfigServiceMgr>.Ins.IsIosCopyrighted() || HotSingleton<ConfigServiceMgr>.Ins.IsAndroidJudge())
            {
                switch (actType)
                {
                    case ActivityType.LimitGift:
                    case ActivityType.LimitRechargeGift:
                    case ActivityType.WarMakes:
                    case ActivityType.LimitWarMakes:
                    case ActivityType.ReSetWarMakes:
                    case ActivityType.CollectionWord:
                    case ActivityType.SeasonWarMakes:
                    case ActivityType.LimitDiscountShop:
                    case ActivityType.GreedWarMakes:
                    case ActivityType.HolidayGift:
                        return false;
                    default:
                        break;
                }
            }

            // Returns before the IsShow test, so IsShow never hides the online lottery.
            if (actType == ActivityType.WelfareOnlineLottery)
            {
                return activityInfoLists.ContainsKey(actType);
            }

            if(actType == ActivityType.HolidayGift)
            {
                ActivityInfo activityInfo = GetActivityByType(ActivityType.HolidayGift);
                if (activityInfo == null || activityInfo.Ext1 != "1" || activityInfo.RewardState == ActivityRewardState.GetPassed)
                {  
                    return false;
                }
            }

            // Only the first entry's IsShow is looked at; later entries of the same type do not
            // affect the result.
            if (activityInfoLists.ContainsKey(actType))
            {
                ActivityInfo activityInfo = GetActivityByType(actType);
                if (activityInfo != null && activityInfo.IsShow)
                {
                    return false;
                }
            }
            

            return activityInfoLists.ContainsKey(actType);
        }

        /// <summary>
        /// Looks only at the first entry's Ext3. An empty value or "1" gives true; any other value,
        /// such as "0", gives false, as does a missing or empty type list.
        /// </summary>
        public bool HasIsActivityTime(ActivityType actType)
        {
            if (activityInfoLists.ContainsKey(actType) && activityInfoLists[actType].Count > 0)
            {
                if (activityInfoLists[actType][0].Ext3 == "")
                {
                    return true;
                }
                if (activityInfoLists[actType][0].Ext3 == "1")
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns 16 when CollectionWord passes HasIsActivityTime, otherwise 26 when FullWar
        /// passes, otherwise 0; CollectionWord wins when both pass. CheckHasReward uses this value
        /// to choose the degree-reward list.
        /// </summary>
        public int getIsDropOutActivityTime()
        {
            if (HasIsActivityTime(ActivityType.CollectionWord))
            {
                return 16;
            }
            if (HasIsActivityTime(ActivityType.FullWar))
            {
                return 26;
            }
            return 0;
        }

        /// <summary>
        /// True when the type has at least one entry whose reward state is not GetPassed. An absent
        /// type gives false.
        /// </summary>
        public bool CheckFirstRecharge(ActivityType type)
        {
            var firstRechargeinfo = HotSingleton<ActivityModel>.Ins.GetActivitiesByType(type);
            if (firstRechargeinfo == null)
                return false;
            for (int i = 0; i < firstRechargeinfo.Count; i++)
            {
                if (firstRechargeinfo[i].RewardState != ActivityRewardState.GetPassed)
                    return true;
            }
            return false;
        }
        #endregion
        #region 宝图任务水果机活动
        /// <summary>
        /// Returns the live list, which the next SetLuckyCashInfo clears and refills.
        /// </summary>
        public List<BagItem> LuckyCashItems
        {
            get
            {
                return luckyCashInfos;
            }
        }

        public BagItem LuckyCashReward { get; set; }

        public int LuckyCashResultIndex { get; set; }

        /// <summary>
        /// Rebuilds the wheel from config. For each id, the first itemAward row is read as item id,
        /// count and bind. Ids with no config row are logged and left out. The ids must be
        /// distinct, because Dictionary.Add throws on a repeated key. DigWindow opens at the end
        /// even if no item was added.
        /// </summary>
        public void SetLuckyCashInfo(AckLuckyCashInfo data)
        {
            luckyCashInfos.Clear();
            itemIndexDic.Clear();
            for (int i = 0; i < data.Ids.Count; i++)
            {
                ConfigDailyTaskAwardVO vo = HotSingleton<ConfigDailyTaskAwardMgr>.Ins.getVO(data.Ids[i]);
                if (vo != null)
                {
                    int itemId = vo.itemAward[0][0];
                    int itemCount = vo.itemAward[0][1];
                    int bind = vo.itemAward[0][2];
                    BagItem item = new BagItem();
                    item.UpdateItem(itemId, itemCount, bind);
                    luckyCashInfos.Add(item);
                    // Slot numbers start at 1: the first id gets 1, the third gets 3.
                    itemIndexDic.Add(data.Ids[i], i + 1);
                }
                else
                {
                    Log.ZeroError("ConfigDailyTaskAward宝图任务水果机配置表不存在id = " + data.Ids[i].ToString());
                }
            }
            Singleton<WindowManager>.Instance.Open<DigWindow>();

        }

        /// <summary>
        /// A Code of 0 means success: the result id is turned into its slot number, stored, and the
        /// result event is fired. An unknown id is logged and the previous index is kept. Any other
        /// code shows the matching error tip.
        /// </summary>
        public void SetLuckyCashResult(AckLuckyCashResult data)
        {
            if (data.Code == 0)
            {
                if (itemIndexDic.ContainsKey(data.Id))
                {
                    LuckyCashResultIndex = itemIndexDic[data.Id];
                    Log.Zero1("宝图结果data.Id ={0},LuckyCashResultIndex={1}", data.Id, LuckyCashResultIndex);
                    EventID.ACTIVITY_LUCKYCASH_RESULT.gameEventNotifyAll();
                }
                else
                {
                    Log.ZeroError("AckLuckyCashResult 找不到对应的结果 id = " + data.Id.ToString());
                }
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(data.Code);
            }
        }

        /// <summary>
        /// On success the reward is stored and its event fired before the tip is shown, so
        /// listeners already see LuckyCashReward set. The slot comparison at the end only logs a
        /// mismatch; it changes no state.
        /// </summary>
        public void SetLuckyCashReward(AckLuckyCashReward data)
        {
            if (data.Code == 0)
            {
                var item = new BagItem();
                item.UpdateItem(data.Item.ConfigId, data.Item.Count, data.Item.Binding);
                LuckyCashReward = item;
                EventID.ACTIVITY_LUCKYCASH_REWARD.gameEventNotifyAll();
                var itemVo = HotSingleton<ConfigItemMgr>.Ins.getVO(data.Item.ConfigId);
                if (itemVo!=null)
                {
                    // The language string goes through the colour filter first and is then
                    // formatted with the item name and a count suffix, for example "x5" for five
                    // items.
                    var showString = HotSingleton<ConfigColorMgr>.Ins.StrFilter(FGUIUtils.GetStringByLangID(520249));
                    showString = string.Format(showString,FGUIUtils.GetStringByLangID(itemVo.name),"x" + data.Item.Count.ToString());
                    HotSingleton<TipsMgr>.Ins.ShowTips(showString, TipsViewType.WordTips);


                }
                if (itemIndexDic.ContainsKey(data.Item.ConfigId))
                {
                    int codeResultIndex = itemIndexDic[data.Item.ConfigId];
                    if (codeResultIndex != LuckyCashResultIndex)
                    {
                        Log.ZeroError("宝图结果校验不一致 = {0}|{1}", codeResultIndex, LuckyCashResultIndex);
                    }
                }
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(data.Code);
            }
        }

        #endregion
        #region 答题卡

        /// <summary>
        /// 0-based index into questionList, set by the server in SetQuestions or reset to 0 by
        /// InitQuestion.
        /// </summary>
        private int mCurQuestionIndex;


        public int CurQuestionIndex
        {
            get { return mCurQuestionIndex; }
        }

        /// <summary>
        /// True whenever the server's GiftState is non-zero.
        /// </summary>
        private bool mGiftState;

        /// <summary>
        /// Whole seconds left, recomputed from the absolute end time on each timer tick and clamped
        /// at 0.
        /// </summary>
        private int m_questRemainTime;

        private bool m_hasQuestActivity;

        /// <summary>
        /// Created on the first active SetQuestionTime and reused after that; clearQuestionTimer
        /// stops it and sets it to null.
        /// </summary>
        private FixedTimer m_questionTimer;
        

        /// <summary>
        /// Absolute end time in milliseconds, divided by 1000 before it is compared with
        /// ServerTime.
        /// </summary>
        private long endQuestionTime; // 结束时间

        public int QuestRemainTime { get { return m_questRemainTime; } }

        public bool hasQuestActivity()
        {
            return m_hasQuestActivity;
        }

        public bool IsOpenQuestUI { get; set; }

        public Question CurQuestion { get; set; }

        public bool GiftState
        {
            get
            {
                return mGiftState;
            }
        }

        /// <summary>
        /// With MaxQuestion 15, index 14 or above counts as finished, meaning the current question
        /// is the last one.
        /// </summary>
        public bool IsFinish()
        {
            if (mCurQuestionIndex >= MaxQuestion - 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the questions only when CurrentIndex is within the received list. Otherwise the
        /// list stays empty and CurQuestion keeps its old value. If a gift state is set, the
        /// activity is marked over and the time event fires. Otherwise, when IsOpenQuestUI is set,
        /// AnswerWindow opens and the flag is cleared, so the next ack does not open it again.
        /// </summary>
        public void SetQuestions(AckQuestions ackQuestions)
        {
            questionList.Clear();
            mCurQuestionIndex = ackQuestions.CurrentIndex;
            if (mCurQuestionIndex < ackQuestions.QuestionList.Count)
            {
                foreach (var item in ackQuestions.QuestionList)
                {
                    questionList.Add(new Question(item));
                }
                CurQuestion = questionList[mCurQuestionIndex];
            }

            mGiftState = ackQuestions.GiftState == 0 ? false : true;
            if (mGiftState)
            {
                m_hasQuestActivity = false;
                EventID.ACTIVITY_ANSWER_TIME.gameEventNotifyAll();
            }
            else if (questionList.Count >= MaxQuestion && IsOpenQuestUI == true)
            {
                Singleton<WindowManager>.Instance.Open<AnswerWindow>();
                IsOpenQuestUI = false;
            }
            else if (!mGiftState && IsOpenQuestUI)
            {
                Singleton<WindowManager>.Instance.Open<AnswerWindow>();
                IsOpenQuestUI = false;
            }
        }

        /// <summary>
        /// Fills 15 numbered placeholder questions, 1 to 15, and selects the first one.
        /// </summary>
        public void InitQuestion()
        {
            questionList.Clear();
            for (int i = 0; i < 15; i++)
            {
                questionList.Add(new Question(i + 1));
            }
            mCurQuestionIndex = 0;
            CurQuestion = questionList[mCurQuestionIndex];
        }

        /// <summary>
        /// Has no bounds check, so advancing past the last question makes the list indexer throw;
        /// IsFinish is the check for the last question.
        /// </summary>
        public bool NextQuestion()
        {
            mCurQuestionIndex++;
            CurQuestion = questionList[mCurQuestionIndex];
            return false;
        }

        /// <summary>
        /// Remaining seconds equal endTime / 1000 minus ServerTime. For example, endTime 5,000,000
        /// ms with ServerTime 4,940 gives 60. The activity counts as running only when startTime is
        /// 0 and time remains; otherwise the timer is stopped. The time event fires in both cases.
        /// </summary>
        public void SetQuestionTime(long startTime, long endTime)
        {
            //开始时间为0揭开 当前时间+ 剩余时间 当前时间根据 剩余时间转换
            Log.Zero2("@@@@@@@@@@@@@@@@@@@@@@@@@答题时间更新  startTime  +++"+ startTime +"  endTime +++"+ endTime);
             endQuestionTime = endTime;// 这里是毫秒
            m_questRemainTime = (int)(endTime / 1000 - HotSingleton<ZeroTimerManager>.Ins.ServerTime);


            m_hasQuestActivity = (startTime == 0 && m_questRemainTime > 0);

            if (m_hasQuestActivity)
            {
                if (this.m_questionTimer == null)
                {
                    // The timer is kept and restarted on later calls instead of being created
                    // again.
                    m_questionTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(m_questRemainTime, 1, questionTimeDownCallBack);
                }
                else
                {
                    m_questionTimer.Start(m_questRemainTime);
                }
            }
            else
            {
                clearQuestionTimer();
            }
            // 转发时间
            EventID.ACTIVITY_ANSWER_TIME.gameEventNotifyAll();
        }
        // 设置倒计时回调
        private void questionTimeDownCallBack(FixedTimer fixedTimer)
        {
            // Recomputes from the absolute end time instead of decrementing, so missed or late
            // ticks do not add up to an error. At zero the value is clamped, the activity is
            // marked over, the timer stops, and AnswerCode is reported through
            // ACTIVITY_COMMON_DEL.
            m_questRemainTime = (int)(endQuestionTime / 1000 - HotSingleton<ZeroTimerManager>.Ins.ServerTime);
            if (m_questRemainTime <= 0)
            {
                m_questRemainTime = 0;
                m_hasQuestActivity = false;
                clearQuestionTimer();
                //移除答题抽红包
                EventID.ACTIVITY_COMMON_DEL.gameEventNotifyAll((int)ActivityType.AnswerCode);
            }
        }

        /// <summary>
        /// Nulling the field makes the next active SetQuestionTime create a new timer.
        /// </summary>
        private void clearQuestionTimer()
        {
            if (m_questionTimer != null)
            {
                m_questionTimer.Stop();
                m_questionTimer = null;
            }
        }
        #endregion
        #region 能量日常任务完成率送礼
        /// <summary>
        /// Linear search over the claimed reward ids.
        /// </summary>
        public bool isRewardedList(int id)
        {
            for (int i = 0; i < rewarded_box.Count; i++)
            {
                if (id == rewarded_box[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the degree-reward list for the current getIsDropOutActivityTime value and reports
        /// whether any reward with a threshold at or below total_degree is still unclaimed. For
        /// example, with total_degree 60 and thresholds 30 (claimed) and 60 (not claimed), the
        /// result is true.
        /// </summary>
        public bool CheckHasReward()
        {
            List<ConfigActivitiesDegreerewardVO> list = HotSingleton<ConfigActivitiesDegreerewardMgr>.Ins.getDegreerewardList(HotSingleton<ActivityModel>.Ins.getIsDropOutActivityTime());
            bool bj = false;
            for (int i = 0; i < list.Count; i++)
            {
                if (total_degree >= list[i].degree && !isRewardedList(list[i].id))
                {
                    bj = true;
                    break;
                }
            }
            return bj;
        }

        /// <summary>
        /// Applies three independent parts of the ack, each guarded by its own flag. Task data is
        /// merged into activitiesData and typeDic. On a full send, ids missing from the batch are
        /// removed afterwards. Degree and claimed-box updates replace their values outright. Each
        /// part fires its own update event.
        /// </summary>
        public void setActivitiesData(AckActivitiesDailyInfo info)
        {
            bool toUpdate = false; //一般处理、是否需要更新界面数据。如果ActivitiesDailyInfo更新成功，为真
                                   //IsSendAll为真，所有字段均发送。服务器会检查 DatasFlag_，TotalDegreeFlag_，RewardedBoxFlag_，这三个字段是否被设为true，若为true，则发送所有的对应的数据
                                   //IsSendAll为假，DatasFlag_，TotalDegreeFlag_，RewardedBoxFlag_中只有为true 的那个字段的数据会被更新。每次只更新一条

            if (info.DatasFlag_)
            {
                //  先将当前存储的所有日常任务id存起来
                HashSet<int> oldActivitiesList = null;

                // 如果是标记为总发送、将当前存储的所有日常任务的活动数据存起来，用于检查、标记哪个日常任务不存在了。
                // 如果是总发送、说明服务器发来的日常任务数据是全部的日常任务，这次发的当中没有的日常任务、说明不存在了、但是每次客户端只会收到一部分日常任务、不能因为发来的这组数据当中没有某个日常任务就从客户端当中移除。所以这里要做检查、避免误伤。
                if (info.IsSendAll)
                {
                    // Snapshot of the keys before merging; every id confirmed by this batch is
                    // removed from it, and the ids left over are stale.
                    oldActivitiesList = new HashSet<int>(activitiesData.Keys);
                }
                for (int i = 0; i < info.Datas.Count; i++)
                {
                    PBActivitiesDailyInfo data = info.Datas[i];

                    // 这是常驻config表？ 做个判空吧
                    ConfigActivitiesDailyVO csv = HotSingleton<ConfigActivitiesDailyMgr>.Ins.getVO(data.Id);
                    if (csv != null)
                    {

                        //更新、新增数据
                        DailyActivitiesData tempData;

                        // Existing task data is updated in place, so the id lists in typeDic stay
                        // valid.
                        if (activitiesData.ContainsKey(data.Id))
                        {
                            activitiesData[data.Id].setData(data);
                            tempData = activitiesData[data.Id];
                        }
                        else
                        {
                            tempData = new DailyActivitiesData();
                            tempData.setData(data);  // 就没有对Id做简单处理、影响找任务的方式 
                            activitiesData[data.Id] = tempData;
                        }

                        // Only ids with a config row are confirmed. An already stored id that now
                        // has no config row therefore stays in the snapshot and is removed as
                        // stale on a full send.
                        if (info.IsSendAll && oldActivitiesList.Contains(data.Id))
                        {
                            oldActivitiesList.Remove(data.Id);
                        }

                        // Groups task ids by the config's factionType, creating the bucket the
                        // first time that type appears.
                        if (!typeDic.ContainsKey(csv.factionType))
                        {
                            typeDic.Add(csv.factionType, new List<int>());
                        }

                        List<int> idsList = typeDic[csv.factionType];
                        // Stops an id being appended again when the same task is updated by a
                        // later ack.
                        if (idsList.FindIndex((int x) => { return x == tempData.Id; }) < 0)
                        {
                            idsList.Add(tempData.Id);
                        }
                    }
                    else
                    {
                        Log.ZeroError(string.Format("Id 为 {0} 的活动在 日常任务界表 中不存在", data.Id));
                    }
                }

                // Stale ids are removed from both activitiesData and their typeDic bucket; the
                // bucket is found again through the id's config row.
                if (info.IsSendAll)
                {
                    // 是总发送、且当前存储的所有日常任务数据的活动id当中 有不存在于这次收到的日常任务数据当中的
                    foreach (int isOldActivitesKey in oldActivitiesList)
                    {
                        DailyActivitiesData tempData;
                        if (activitiesData.TryGetValue(isOldActivitesKey, out tempData))
                        {
                            // 这个从modle获取的缓存数据 过期了 就直接去掉了
                            activitiesData.Remove(isOldActivitesKey);
                            ConfigActivitiesDailyVO csv = HotSingleton<ConfigActivitiesDailyMgr>.Ins.getVO(isOldActivitesKey);
                            typeDic[csv.factionType].Remove(isOldActivitesKey);
                        }
                    }
                }
                toUpdate = true;
                // Task changes are reported with argument 1; degree and claimed-box changes use
                // argument 2.
                EventID.ACTIVITY_DAILYACTIVITIES_UPDATE.gameEventNotifyAll(1);
            }

            if (info.TotalDegreeFlag_)
            {
                toUpdate = true;
                total_degree = info.TotalDegree;
                EventID.ACTIVITY_DAILYACTIVITIES_UPDATE.gameEventNotifyAll(2);
            }

            if (info.RewardedBoxFlag_)
            {
                toUpdate = true;
                // The claimed list is replaced as a whole, not merged.
                rewarded_box.Clear();
                for (int i = 0; i < info.RewardedBox.Count; i++)
                {
                    rewarded_box.Add(info.RewardedBox[i]);
                }

                EventID.ACTIVITY_DAILYACTIVITIES_UPDATE.gameEventNotifyAll(2);
            }
        }

        /// <summary>
        /// Type 0 returns every id ranked by score: State 0 adds 100 and any State other than 2
        /// adds 10, highest first. For example, State 0 scores 110, State 1 scores 10 and State 2
        /// scores 0. Other types return their typeDic list sorted in place with State 0 first, or a
        /// new empty list for an unknown type.
        /// </summary>
        public List<int> getActivitiesListByType(int type)
        {
            if (type == 0)  // 全部的获取方式 和别种分开 
            {
                // A reused buffer: the list returned for type 0 is cleared and refilled by the
                // next type-0 call.
                activitiesList.Clear();

                foreach (var item in activitiesData)
                {
                    activitiesList.Add(item.Key);
                }

                // List.Sort is not stable, so ids with equal scores may change order between
                // calls.
                activitiesList.Sort((int x, int y) =>
                {
                    DailyActivitiesData a = GetDataById(x);
                    DailyActivitiesData b = GetDataById(y);
                    return 
                    ((b.State == 0 ? 100 : 0) + (b.State != 2 ? 10 : 0))
                    - ((a.State == 0 ? 100 : 0) + (a.State != 2 ? 10 : 0));
                });
                return activitiesList;
            }

                List<int> idlist;
                if (typeDic.TryGetValue(type, out idlist))
                {
                    //按照state升序
                    idlist.Sort((int x, int y) =>
                    {
                        DailyActivitiesData a = GetDataById(x);
                        DailyActivitiesData b = GetDataById(y);
                        return (b.State == 0 ? 10 : 0) - (a.State == 0 ? 10 : 0);

                    });
                    // Returns the stored bucket itself, so caller changes alter typeDic.
                    return idlist;
                }
                else
                {
                    return new List<int>();
                }
            
        }

        /// <summary>
        /// The dictionary indexer throws for an unknown id, so the sort comparers depend on every
        /// listed id being in activitiesData.
        /// </summary>
        public DailyActivitiesData GetDataById(int id)
        {
            return activitiesData[id];
        }


        /// <summary>
        /// Scratch buffer returned by getActivitiesListByType(0).
        /// </summary>
        private List<int> activitiesList = new List<int>();
        /// <summary>
        /// Daily task data keyed by task id, created in Init and cleared in Destroy.
        /// </summary>
        private Dictionary<int, DailyActivitiesData> activitiesData;
        /// <summary>
        /// factionType to task ids; kept in step with activitiesData by setActivitiesData.
        /// </summary>
        private Dictionary<int, List<int>> typeDic = new Dictionary<int, List<int>>();
        /// <summary>
        /// Degree total reported by the server and compared against reward thresholds in
        /// CheckHasReward.
        /// </summary>
        public int total_degree;
        /// <summary>
        /// Ids of degree rewards already claimed, replaced whole when RewardedBoxFlag_ is set.
        /// </summary>
        private List<int> rewarded_box;
        #endregion
        #region 至尊会员活动功能
        /// <summary>
        /// Keeps the ack object itself, which the getters below read from.
        /// </summary>
        public void SetVipData(AckVIPActivityInfo ackVIPActivity)
        {
            m_ackVIPActivityInfo = ackVIPActivity;
            for (int i = 0; i < m_ackVIPActivityInfo.ItemStates.Count; i++)
            {
                if (m_ackVIPActivityInfo.ItemStates[i].AttrValue == 1)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Like the three getters after it, returns 0 until the first VIP ack arrives.
        /// </summary>
        public int GetVipProgress()
        {
            if (m_ackVIPActivityInfo != null)
            {
                return m_ackVIPActivityInfo.Progress;
            }
            return 0;
        }

        public int GetVipRechargeAmount()
        {
            if (m_ackVIPActivityInfo != null)
            {
                return m_ackVIPActivityInfo.RechargeAmount;
            }
            return 0;
        }

        public int GetVipUseCount()
        {
            if (m_ackVIPActivityInfo != null)
            {
                return m_ackVIPActivityInfo.UsageCount;
            }
            return 0;
        }

        public int GetVipTotalUseCount()
        {
            if (m_ackVIPActivityInfo != null)
            {
                return m_ackVIPActivityInfo.TotalCount;
            }
            return 0;
        }
        //1 未激活 2 已激活 3 已领取
        public int GetVipState(int vipConfigId)
        {
            // Returns the state stored under the matching AttrKey, or 0 when there is no ack or no
            // match, which is outside the documented 1 to 3 range.
            if (m_ackVIPActivityInfo != null)
            {
                for (int i = 0; i < m_ackVIPActivityInfo.ItemStates.Count; i++)
                {
                    if (m_ackVIPActivityInfo.ItemStates[i].AttrKey == vipConfigId)
                    {
                        return m_ackVIPActivityInfo.ItemStates[i].AttrValue;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Only state 2 counts as active, so a claimed item with state 3 returns false.
        /// </summary>
        public bool IsActiveVip(int vipConfigId)
        {
            if (m_ackVIPActivityInfo != null)
            {
                for (int i = 0; i < m_ackVIPActivityInfo.ItemStates.Count; i++)
                {
                    if (m_ackVIPActivityInfo.ItemStates[i].AttrKey == vipConfigId)
                    {
                        return m_ackVIPActivityInfo.ItemStates[i].AttrValue == 2;
                    }
                }
            }
            return false;
        }

        private bool m_isOpenGiftWindow;

        /// <summary>
        /// Setting the flag recomputes the select-gift red dot at once; while it is true that dot
        /// stays off.
        /// </summary>
        public bool isOpenGiftWindow
        {
            get { return this.m_isOpenGiftWindow; }
            set
            {
                this.m_isOpenGiftWindow = value;
                updateGiftRedPoint();
            }
        }

        /// <summary>
        /// Clears red dot 421 first and then sets it again if any SelectGift entry has a non-zero
        /// Ext3. HasActivity returns true only after confirming the type key exists, so the list is
        /// never null here. Ext3 must be numeric, since int.Parse throws otherwise.
        /// </summary>
        private void updateGiftRedPoint()
        {
            bool hasSelectGiftActivity = this.HasActivity(ActivityType.SelectGift);
            HotSingleton<global::RedDotManager>.Ins.SetRedDotValue(421, false);
            if (hasSelectGiftActivity && !this.isOpenGiftWindow)
            {
                List<ActivityInfo> selGiftInfo = this.GetActivitiesByType(ActivityType.SelectGift);
                for (int i = 0; i < selGiftInfo.Count; ++i)
                {
                    if (int.Parse(selGiftInfo[i].Ext3) != 0)
                    {
                        HotSingleton<global::RedDotManager>.Ins.SetRedDotValue(421, true);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears red dot 504 and sets it when the first lottery entry's remaining draw time is at
        /// or below zero and Ext1 is not -1. Ext1 and Ext2 that fail to parse become 0, so an
        /// unparseable Ext1 does not block the dot.
        /// </summary>
        private void updateWelfareOnlineRedPoint()
        {
            HotSingleton<global::RedDotManager>.Ins.SetRedDotValue(504, false);
            List<ActivityInfo> activityInfos = GetActivitiesByType(ActivityType.WelfareOnlineLottery);
            if (activityInfos != null && activityInfos.Count > 0)
            {
                ActivityInfo info = activityInfos[0];
                int leftDrawTime = 0;
                int nextDrawTime = 0;
                int leftKeepAliveTime = 0;
                int.TryParse(info.Ext1, out leftKeepAliveTime);
                int.TryParse(info.Ext2, out nextDrawTime);
                Utils.LeftTimeStr(nextDrawTime, info.UpdateTime, out leftDrawTime);
                if (leftDrawTime <= 0 && leftKeepAliveTime != -1)
                {
                    HotSingleton<global::RedDotManager>.Ins.SetRedDotValue(504, true);
                }
            }
        }

        private AckVIPActivityInfo m_ackVIPActivityInfo;

        #endregion

        #region 开不开分享好友

        /// <summary>
        /// Set from the bundle identifier in Init and Destroy, and read through IsRecommend.
        /// </summary>
        public bool isRecommend;

        /// <summary>
        /// When either ConfigServiceMgr check is true, the getter writes false into the field, so
        /// it stays false until Destroy recomputes it.
        /// </summary>
        public bool IsRecommend
        {
            get
            {
                //企业中心IOS非大陆手机号已锁定不开放
                //企业中心安卓企业中心Vivo打包环境已锁定开
                if (HotSingleton<ConfigServiceMgr>.Ins.IsIosCopyrighted()|| HotSingleton<ConfigServiceMgr>.Ins.IsAndroidJudge())
                {
                        isRecommend = false;
            }
                return isRecommend;
            }
        }


        public int haveCode
        {
            get;
            set;
        }
        public string recommendCode = "";
        public AckReferralUsersInfo ackUploadReferralUsers
        {
            get;
            set;
        }
        public AckGetReferralCode ackGetReferralCode
        {
            get;
            set;
        }
        #endregion

        #region 开不开七天乐
        public bool isSevenDayActivity;
        public bool isSevenDayActivityRed;
        public bool isSevenDayActivityNewRed;
        public bool isSevenDayDigActivityRed;

        public AckNoviceSevenDay ackNoviceSevenDay
        {
            get;
            set;
        }

        public AckNewNoviceSevenDay ackNewNoviceSevenDay
        {
            get;
            set;
        }
        #endregion

        #region 月卡


        private bool isFirstTime = true;

        /// <summary>
        /// Merges cards by config id, creating missing entries and updating existing ones. Cards
        /// not in the ack are left as they are. One update event fires per ack.
        /// </summary>
        public void setMonthlyCardInfoListData(AckMonthList info)
        {
            for (int i = 0; i < info.InfoList.Count; i++)
            {
                PBMonthCardInfo data = info.InfoList[i];
                if (monthlyCardInfoDic.ContainsKey(data.ConfigId))
                {
                    monthlyCardInfoDic[data.ConfigId].updateData(data);
                }
                else
                {
                    monthlyCardInfoDic[data.ConfigId] = new MonthlyCardInfo();
                    monthlyCardInfoDic[data.ConfigId].updateData(data);
                }
            }
            EventID.ACTIVITY_MONTHCARD_UPDATE.gameEventNotifyAll();
        }

        /// <summary>
        /// True when any card id that the config links to this privilege id has valid data
        /// according to getMonthlyCardInfoData. If the config has no list, the result is false.
        /// </summary>
        public bool IsMonthlyCardInfoUnLock(int id)
        {
            List<int> ids = HotSingleton<ConfigMonthlyCardMgr>.Ins.getConfigPrivilegeList(id);
            if (ids != null)
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    if (getMonthlyCardInfoData(ids[i]) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the first privilege entry of the card's config row; a missing row gives false.
        /// </summary>
        public bool IsMonthlyCardInfoUnLock(MonthlyCardInfo info)
        {
            ConfigMonthlyCardVO csv = HotSingleton<ConfigMonthlyCardMgr>.Ins.getVO(info.ConfigId);
            if (csv != null)
            {
                return IsMonthlyCardInfoUnLock(csv.privilege[0]);
            }
            return false;
        }

        /// <summary>
        /// A stored card counts as valid when its EndTime is -1, whatever its LastTime is, or
        /// otherwise when LastTime is above 0. For example, EndTime 500 with LastTime 0 returns
        /// null.
        /// </summary>
        public MonthlyCardInfo getMonthlyCardInfoData(int monthlyCardId)
        {
            if (monthlyCardInfoDic.ContainsKey(monthlyCardId))
            {
                if (monthlyCardInfoDic[monthlyCardId].EndTime == -1)
                {
                    return monthlyCardInfoDic[monthlyCardId];
                }
                
                else if ((monthlyCardInfoDic[monthlyCardId].LastTime > 0))
                {
                    return monthlyCardInfoDic[monthlyCardId];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true when card 1 has no valid data, after showing language tip 10050 and opening
        /// PrivilegeActivityWindow; returns false when the card is valid.
        /// </summary>
        public bool judageIsUnLockMonthlyCard()
        {
            
            if (getMonthlyCardInfoData(1) == null)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(10050);
                Singleton<WindowManager>.Instance.Open<PrivilegeActivityWindow>();
                 return true;
            }
            return false;
        }
        #endregion
        #region 七日记忆

        /// <summary>
        /// Set from the first entry of the first ack that has entries; later acks leave it
        /// unchanged.
        /// </summary>
        public ChronicleInfo ChronicleInfoFirst
        {
            get
            {
                return chronicleInfoFirst;
            }
        }
        public Dictionary<int, Dictionary<int, List<ChronicleInfo>>> ChronicleInfosMap
        {
            get
            {
                return chronicleInfosMap;
            }
        }
        private ChronicleInfo chronicleInfoFirst;
        /// <summary>
        /// mainId to subId to entries, sorted newest first. Key 0 also holds bucket [0][0], which
        /// collects every entry of the ack.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<ChronicleInfo>>> chronicleInfosMap;

        /// <summary>
        /// Returns the newest entry of whichever sub list the dictionary enumerates first for
        /// mainId, or null when mainId is unknown.
        /// </summary>
        public ChronicleInfo GetChronicleInfo(int mainId)
        {
            if(chronicleInfosMap != null && chronicleInfosMap.ContainsKey(mainId))
            {
                foreach (var item in chronicleInfosMap[mainId])
                {
                  return item.Value[0];
                }
            }
            return null;
        }
        public List<ChronicleInfo> GetChronicleInfos(int mainId,int subId)
        {
            if (chronicleInfosMap!=null && chronicleInfosMap.ContainsKey(mainId))
            {
                if (chronicleInfosMap[mainId].ContainsKey(subId))
                {
                    return chronicleInfosMap[mainId][subId];
                }
            }
            return null;
        }
        /// <summary>
        /// An index outside the sub list throws instead of returning null.
        /// </summary>
        public ChronicleInfo GetChronicleInfo(int mainId,int subId,int index)
        {
            if (chronicleInfosMap != null && chronicleInfosMap.ContainsKey(mainId))
            {
                if (chronicleInfosMap[mainId].ContainsKey(subId))
                {
                   
                        return chronicleInfosMap[mainId][subId][index];
                    
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the whole map from each ack: the all-entries bucket is created first, and each
        /// entry is added to it and to its own mainId and subId bucket.
        /// </summary>
        public void SetChronicleInfos(AckChronicleInfos info)
        {
            if (chronicleInfosMap == null)
            {
                chronicleInfosMap = new Dictionary<int, Dictionary<int, List<ChronicleInfo>>>();
            }
            else
            {
                chronicleInfosMap.Clear();
            }
            // 额外创建一套 全选 的数据
            chronicleInfosMap[0] = new Dictionary<int, List<ChronicleInfo>>();
            chronicleInfosMap[0][0] = new  List<ChronicleInfo>();

            for (int i = 0; i < info.Infos.Count; i++)
            {
                ChronicleInfo ch = new ChronicleInfo();
                ch.setData(info.Infos[i]);
                // 同样加入 所有的数据
                chronicleInfosMap[0][0].Add(ch);
                if (chronicleInfoFirst == null && i == 0)
                {
                    chronicleInfoFirst = ch;
                }

                if (chronicleInfosMap.ContainsKey(ch.MainId))
                {
                    if (chronicleInfosMap[ch.MainId].ContainsKey(ch.SubId))
                    {
                        chronicleInfosMap[ch.MainId][ch.SubId].Add(ch);
                    }
                    else
                    {
                        List<ChronicleInfo> cList = new List<ChronicleInfo>();
                        cList.Add(ch);
                        chronicleInfosMap[ch.MainId].Add(ch.SubId, cList);
                    }
                }
                else
                {
                    Dictionary<int, List<ChronicleInfo>> cDic = new Dictionary<int, List<ChronicleInfo>>();
                    List<ChronicleInfo> cList = new List<ChronicleInfo>();
                    cList.Add(ch);
                    cDic.Add(ch.SubId, cList);
                    chronicleInfosMap.Add(ch.MainId, cDic);
                }
            }
            foreach (var item in chronicleInfosMap)
            {
                foreach (var item2 in item.Value)
                {
                    // Sorted after all inserts, descending by Time, so index 0 of every bucket is
                    // the newest entry.
                    item2.Value.Sort((a, b) =>
                    {
                        return b.Time.CompareTo(a.Time);
                    });
                }
            }
        }
        #endregion

        #region 成长守护基金
        private SecretGuaranteeInfo secretGuaranteeInfo = new SecretGuaranteeInfo();

        public SecretGuaranteeInfo SecrecetGuaranteeData
        {
            get
            {
                return secretGuaranteeInfo;
            }
        }

        /// <summary>
        /// Recreates the holder if it was nulled, updates it from the ack and then notifies
        /// listeners.
        /// </summary>
        public void SetSecrectGuarantee(AckSecrectGuarantee cmd)
        {
            if (secretGuaranteeInfo == null)
            {
                secretGuaranteeInfo = new SecretGuaranteeInfo();
            }
            secretGuaranteeInfo.setData(cmd);
            EventID.ACTIVITY_SECRETGUARANTEE_UPDATE.gameEventNotifyAll();
        }
        #endregion

        #region tiktok
        public AckTikTokRewardState TikTokRewardData;

        /// <summary>
        /// Keeps the latest reward-state ack whole; nothing is merged with earlier acks.
        /// </summary>
        public void SetTikTokReward(AckTikTokRewardState cmd)
        {
            TikTokRewardData = cmd;
            EventID.ACTIVITY_TIKTOK_REWARDSTATE.gameEventNotifyAll();
        }

        /// <summary>
        /// True only when an entry with this ConfigId has Status 1; any other status, or no ack
        /// yet, gives false.
        /// </summary>
        public bool CanGetTiktokReward(int id)
        {
            if (TikTokRewardData != null)
            {
                for (int i = 0; i < HotSingleton<ActivityModel>.Ins.TikTokRewardData.RewardInfos.Count; i++)
                {
                    if (TikTokRewardData.RewardInfos[i].ConfigId == id && TikTokRewardData.RewardInfos[i].Status == 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion



        #region 首充活动
        /// <summary>
        /// Keyed by first-charge config id. SetFirstChargeInfo always stores a one-element list,
        /// which is why the checks below read only item.Value[0].
        /// </summary>
        private Dictionary<int, List<PBFirstChargeInfo>> dic_FirstChargeInfo = new Dictionary<int, List<PBFirstChargeInfo>>();

        public Dictionary<int, List<PBFirstChargeInfo>> Dic_FirstChargeInfo
        {
            get { return this.dic_FirstChargeInfo; }
            set { this.dic_FirstChargeInfo = value; }
        }

        /// <summary>
        /// Replaces the stored info rather than adding to it. The old list is cleared before being
        /// swapped out, so anyone still holding it sees it empty.
        /// </summary>
        public void SetFirstChargeInfo(PBFirstChargeInfo data)
        {
            if (Dic_FirstChargeInfo.ContainsKey(data.ConfigId))
            {
                Dic_FirstChargeInfo[data.ConfigId].Clear();
                List<PBFirstChargeInfo> firstChargeInfos = new List<PBFirstChargeInfo>();
                firstChargeInfos.Add(data);
                Dic_FirstChargeInfo[data.ConfigId] = firstChargeInfos;
            }
            else
            {
                List<PBFirstChargeInfo> firstChargeInfos = new List<PBFirstChargeInfo>();
                firstChargeInfos.Add(data);
                Dic_FirstChargeInfo.Add(data.ConfigId, firstChargeInfos);
            }
        }

        private bool isDone = true;

        /// <summary>
        /// 是否完成（首充开关关闭）
        /// </summary>
        public bool IsDoneFirstCharge
        {
            // Recomputed on every read, overwriting any value the setter stored. The result is
            // false when nothing is stored, and true only when every stored info has Status 2. For
            // example, statuses {2, 1} give false.
            get
            {
                isDone = true;
                if (Dic_FirstChargeInfo.Count == 0)
                {
                    isDone = false;
                    return isDone;
                }
                foreach (var item in Dic_FirstChargeInfo)
                {
                    if (item.Value[0].Status != 2)
                    {
                        isDone = false;
                        break;
                    }
                }
                return isDone;
            }
            set { isDone = value; }
        }

        /// <summary>
        /// 根据类型（三种首充）获取字典子类是否可以领取
        /// </summary>
        public bool IsFirstChargeInfoByType(int type)
        {
            // Reads the config ids of the given first-charge type and returns true as soon as any
            // stored info for one of them has a Status above 0, so Status 2 also counts.
            bool isCan = false;
            List<int> ids = HotSingleton<ConfigExclusiveFirstChargeMgr>.Ins.GetIdsByType(type);
            for (int i = 0; i < ids.Count; i++)
            {
                int id = ids[i];
                if (Dic_FirstChargeInfo.ContainsKey(id))
                {
                    List<PBFirstChargeInfo> item = Dic_FirstChargeInfo[id];
                    for (int j = 0; j < item.Count; j++)
                    {
                        if (item[j].Status > 0)
                        {
                            isCan = true;
                            return isCan;
                        }
                    }
                }
            }
            return isCan;
        }
        #endregion

        #region 限时直购礼包

        /// <summary>
        /// Gift infos in display order: new gifts are inserted at the front by
        /// UpdateLimitedGiftData.
        /// </summary>
        private List<PBLimitGiftInfo> list_PBLimitGiftInfo = new List<PBLimitGiftInfo>();
        private Dictionary<int, PBLimitGiftInfo> dic_PBLimitGiftInfo = new Dictionary<int, PBLimitGiftInfo>();
        /// <summary>
        /// Limited-gift activities keyed by the integer parsed from Ext4.
        /// </summary>
        private Dictionary<int, ActivityInfo> dic_LimitGiftActivityInfo = new Dictionary<int, ActivityInfo>();
        /// <summary>
        /// The same activities as the dictionary, sorted by StartTime with the latest first.
        /// </summary>
        private List<ActivityInfo> list_LimitGiftActivityInfo = new List<ActivityInfo>();

        /// <summary>
        /// Starts at Int32.MaxValue and is reset to the same value in Destroy.
        /// </summary>
        public int LimitedGiftCountdown = Int32.MaxValue;
        public List<PBLimitGiftInfo> List_PBLimitGiftInfo
        {
            get { return this.list_PBLimitGiftInfo; }
            set { this.list_PBLimitGiftInfo = value; }
        }
        public Dictionary<int, PBLimitGiftInfo> Dic_PBLimitGiftInfo
        {
            get { return this.dic_PBLimitGiftInfo; }
            set { this.dic_PBLimitGiftInfo = value; }
        }
        public Dictionary<int, ActivityInfo> Dic_LimitGiftActivityInfo
        {
            get { return this.dic_LimitGiftActivityInfo; }
            set { this.dic_LimitGiftActivityInfo = value; }
        }
        public List<ActivityInfo> List_LimitGiftActivityInfo
        {
            get { return this.list_LimitGiftActivityInfo; }
            set { this.list_LimitGiftActivityInfo = value; }
        }
        /// <summary>
        /// Appends without checking for an existing GiftId, unlike UpdateLimitedGiftData.
        /// </summary>
        public void SetLimitedTimeGiftNewData(PBLimitGiftInfo data, int index)
        {
            this.list_PBLimitGiftInfo.Add(data);
        }
        /// <summary>
        /// Replaces every entry with the same GiftId in place. An unknown gift goes to index 0, so
        /// with [A, B] a new C gives [C, A, B].
        /// </summary>
        public void UpdateLimitedGiftData(PBLimitGiftInfo data)
        {
            bool isExist = false;
            for (int i = 0;i < list_PBLimitGiftInfo.Count; i++)
            {
                if (list_PBLimitGiftInfo[i].GiftId == data.GiftId)
                {
                    list_PBLimitGiftInfo[i] = data;
                    isExist = true;
                }
            }
            if (!isExist)
            {
                list_PBLimitGiftInfo.Insert(0, data);
            }
        }

        /// <summary>
        /// Clears both caches and rebuilds them from the first entry of LimitGift and the first of
        /// LimitRechargeGift, so the caches hold at most those two activities.
        /// </summary>
        public void GetLimitedActivityByType(ActivityType type)
        {
            this.dic_LimitGiftActivityInfo.Clear();
            this.list_LimitGiftActivityInfo.Clear();
            ActivityInfo activity = GetActivityByType(ActivityType.LimitGift);
            AddDicLimitGiftActivityInfo(activity);
            ActivityInfo activity2 = GetActivityByType(ActivityType.LimitRechargeGift);
            AddDicLimitGiftActivityInfo(activity2);
        }

        /// <summary>
        /// When Ext4 does not parse, returns without touching either cache. Otherwise the activity
        /// is removed from both and the list is sorted again by StartTime.
        /// </summary>
        private void RemoveLimitedActivityByType(ActivityInfo activityInfo)
        {
            int id = 0;
            if (!int.TryParse(activityInfo.Ext4, out id))
            {
                return;
            }
            if (this.dic_LimitGiftActivityInfo.ContainsKey(id))
            {
                this.dic_LimitGiftActivityInfo.Remove(id);
            }
            if (this.list_LimitGiftActivityInfo.Contains(activityInfo))
            {
                this.list_LimitGiftActivityInfo.Remove(activityInfo);
            }
            this.list_LimitGiftActivityInfo.Sort((p1, p2) =>
            {
                return p2.StartTime.CompareTo(p1.StartTime);
            });
        }

        /// <summary>
        /// Skips null activities and those whose Ext4 does not parse. The same id overwrites the
        /// stored entry, and the list avoids duplicates by reference. Sorting puts StartTime 200
        /// ahead of 100.
        /// </summary>
        private void AddDicLimitGiftActivityInfo(ActivityInfo activity)
        {
            if (activity != null)
            {
                int id = 0;
                Debug.Log("LimitedTimeGiftNew__________________ " + activity.Ext4);
                if (!int.TryParse(activity.Ext4, out id))
                {
                    return;
                }
                if (this.dic_LimitGiftActivityInfo.ContainsKey(id))
                {
                    this.dic_LimitGiftActivityInfo[id] = activity;
                }
                else
                {
                    this.dic_LimitGiftActivityInfo.Add(id, activity);
                }
                if (!this.list_LimitGiftActivityInfo.Contains(activity))
                {
                    this.list_LimitGiftActivityInfo.Add(activity);
                }
                this.list_LimitGiftActivityInfo.Sort((p1, p2) =>
                {
                    return p2.StartTime.CompareTo(p1.StartTime);
                });
            }
        }
        #endregion

        /// <summary>
        /// Walks the priority list and skips types already shown or not currently available. The
        /// first type whose window actually opens is recorded and ends the call. A type blocked by
        /// its period check is passed over, and the next type is tried.
        /// </summary>
        public void OpenActivityPopUp()
        {
            if (this.activityPopUpOrder == null || this.activityPopUpOrder.Count == 0)
            {
                return;
            }
            for (int i = 0; i < this.activityPopUpOrder.Count; i++)
            {
                ActivityType activityType = this.activityPopUpOrder[i];
                if (this.activityPopUpOpened != null && this.activityPopUpOpened.Contains(activityType))
                {
                    continue;
                }
                if (!this.HasActivity(activityType))
                {
                    continue;
                }
                if (this.TryOpenActivityWindow(activityType))
                {
                    if (this.activityPopUpOpened == null)
                    {
                        break;
                    }
                    this.activityPopUpOpened.Add(activityType);
                    return;
                }
            }
        }

        /// <summary>
        /// QiXiBox opens with no period check. MonthCardActivity is limited to once per day. Both
        /// CarefullySelect types share one stored key with a weekly period, so opening either
        /// blocks the other for that week. Those two still return true when their window is already
        /// open, which marks them as shown.
        /// </summary>
        private bool TryOpenActivityWindow(ActivityType activityType)
        {
            switch (activityType)
            {
                case ActivityType.QiXiBox:
                    Singleton<WindowManager>.Instance.Open<QiXiActivityPreviewWindow>();
                    return true;
                case ActivityType.MonthCardActivity:
                    if (!this.CanOpenWindowByPeriod("isopen_MonthCardActivityPreviewWindow", 1))
                    {
                        return false;
                    }
                    Singleton<WindowManager>.Instance.Open<MonthCardActivityPreviewWindow>();
                    return true;
                case ActivityType.CarefullySelectWarMakes:
                    if (!this.CanOpenWindowByPeriod("isopen_CarefullySelectShopPreviewWindow", 2))
                    {
                        return false;
                    }
                    if (!Singleton<WindowManager>.Instance.IsOpenWindow<CarefullySelectShopPreviewWindow>())
                    {
                        Singleton<WindowManager>.Instance.Open<CarefullySelectShopPreviewWindow>();
                    }
                    return true;
                case ActivityType.CarefullySelectShop:
                    if (!this.CanOpenWindowByPeriod("isopen_CarefullySelectShopPreviewWindow", 2))
                    {
                        return false;
                    }
                    if (!Singleton<WindowManager>.Instance.IsOpenWindow<CarefullySelectShopPreviewWindow>())
                    {
                        Singleton<WindowManager>.Instance.Open<CarefullySelectShopPreviewWindow>();
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Stores the current server time under a per-role key whenever it returns true, so a
        /// successful check also uses up the period. timeType 2 compares the Monday that starts
        /// each week: (DayOfWeek + 6) % 7 is the number of days since Monday, so Wednesday (3) goes
        /// back 2 days and Sunday (0) goes back 6. timeType 3 compares year and month; any other
        /// value compares calendar dates.
        /// </summary>
        private bool CanOpenWindowByPeriod(string monthCardPopKey, int timeType)
        {
            var svrTimestamp = HotSingleton<ZeroTimerManager>.Ins.ServerTime;
            string strKey = HotSingleton<PlayerModel>.Ins.PlayerData != null ? HotSingleton<PlayerModel>.Ins.PlayerData.RoleId.ToString() + monthCardPopKey : Utils.Rnd(0, 100000).ToString() + monthCardPopKey;
            // With no stored key, or a stored value of 0 or less, the period counts as unused.
            if (PlayerPrefsTool.HasKey(strKey))
            {
                int tempTimestamp = PlayerPrefsTool.GetInt(strKey, 0);
                if (tempTimestamp > 0)
                {
                    var lastTime = Utils.ConvertIntToDateTime(tempTimestamp);
                    var curTime = Utils.ConvertIntToDateTime(svrTimestamp);
                    switch (timeType)
                    {
                        case 2:
                            var lastDate = lastTime.Date;
                            var curDate = curTime.Date;
                            var lastWeekday = lastDate.AddDays(-(((int)(lastDate.DayOfWeek) + 6) % 7));
                            var curWeekday = curDate.AddDays(-(((int)(curDate.DayOfWeek) + 6) % 7));
                            if (lastWeekday == curWeekday)
                            {
                                return false;
                            }
                            break;
                        case 3:
                            if (lastTime.Year == curTime.Year && lastTime.Month == curTime.Month)
                            {
                                return false;
                            }
                            break;
                        default:
                            if (lastTime.Date == curTime.Date)
                            {
                                return false;
                            }
                            break;
                    }
                }
            }
            PlayerPrefsTool.SetInt(strKey, svrTimestamp);
            return true;

        }
        #region 节日礼包
        /// <summary>
        /// Returns null when no HolidayGift entry exists, Ext1 is empty, Ext2 does not parse or is
        /// 0, or the bag config is missing. Here any non-empty Ext1 passes, unlike the "1" check in
        /// HasActivity.
        /// </summary>
        public ConfigHolidayBagVO CurHolidayGiftVO()
        {
            var activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.HolidayGift);
            if (activityInfo == null || string.IsNullOrEmpty(activityInfo.Ext1))
            {
                return null;
            }
            int bagIndex = 0;
            int.TryParse(activityInfo.Ext2, out bagIndex);
            if (bagIndex == 0)
            {
                return null;
            }
            var vo = HotSingleton<ConfigHolidayBagMgr>.Ins.getVO(bagIndex);
            if (vo == null)
            {
                return null;
            }
            return vo;
        }
        #endregion
    }
}
