/*
 * Client-side network layer for many in-game activities. Init binds a reply handler to each
 * protocol id on the game TCP channel and subscribes to the common activity-delete event; Destroy
 * releases them. Each public Req method builds a protobuf request, copies its arguments into
 * fields, sends it and returns at once, without waiting for an answer. Replies arrive later in the
 * handlers. These decode the ByteBuf and then, depending on the activity, store results in
 * ActivityModel.Ins, raise an EventID notification for the UI, open or refresh a window, or show
 * an error tip. ActivityModel.Ins is the shared state: a handler that stores before it notifies
 * lets argument-free listeners read fresh data from the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using HiSocket.Message;
using UnityEngine;
using HiSocket.Common;

using Object = UnityEngine.Object;
using GameStone;
using ProtoVO;
using FairyGUI;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// BaseProxy supplies Add and Remove, which tie a channel and protocol id to a handler. Every
    /// handler registered here takes a single ByteBuf and returns nothing. The class has no fields
    /// of its own; anything a reply leaves behind goes into ActivityModel or reaches listeners
    /// through events.
    /// </summary>
    public class ActivityProxy : BaseProxy
    {
        /// <summary>
        /// Every reply this class handles is registered here, all on TcpType.TcpGame. A reply whose
        /// protocol id is not added here never reaches any method below, even if a handler with a
        /// matching name exists. Init must run before the matching requests are sent, or their
        /// replies are not routed here.
        /// </summary>
        public override void Init()
        {
            // Each Add binds a method group by name, so renaming a handler or changing its
            // parameter means editing the line that registers it. The handler runs only when a
            // frame with that id arrives; the Req methods below never receive results directly.
            Add(TcpType.TcpGame, PBProtocol.AckQuestions, ResQuestions);
            Add(TcpType.TcpGame, PBProtocol.AckAnswer, ResAnswer);
            Add(TcpType.TcpGame, PBProtocol.AckMonthList, ResAckMonthList);
            Add(TcpType.TcpGame, PBProtocol.AckNeedBuyMonthCard, ResAckNeedBuyMonthCard);
            Add(TcpType.TcpGame, PBProtocol.AckLuckyCashInfo, ResLuckyCashInfo);
            Add(TcpType.TcpGame, PBProtocol.AckLuckyCashResult, ResLuckyCashResult);
            Add(TcpType.TcpGame, PBProtocol.AckLuckyCashReward, ResLuckyCashReward); 
            Add(TcpType.TcpGame, PBProtocol.AckActivitiesDailyInfo, ResAckActivitiesDailyInfo);
            Add(TcpType.TcpGame, PBProtocol.AckSignInfo, ResAckSignInfo);
            Add(TcpType.TcpGame, PBProtocol.AckActivityInfo, ResActivityInfo);
            Add(TcpType.TcpGame, PBProtocol.AckDelActivity, ResDelActivity);
            Add(TcpType.TcpGame, PBProtocol.AckActivitiesWeek, ResAckActivitiesWeek);
            Add(TcpType.TcpGame, PBProtocol.AckVIPActivityInfo, AckVIPActivityInfo);
            Add(TcpType.TcpGame, PBProtocol.AckAnswerTime, onAckAnswerTime);
            Add(TcpType.TcpGame, PBProtocol.AckActivityChoiceReward, onAckActivityChoiceReward);
            Add(TcpType.TcpGame, PBProtocol.AckReferralUsersInfo, AckReferralUsersInfo);
            Add(TcpType.TcpGame, PBProtocol.AckReferralCode, AckReferralCode);
            Add(TcpType.TcpGame, PBProtocol.AckReferralStatus, AckReferralStatus);
            Add(TcpType.TcpGame, PBProtocol.AckGetReferralCode, AckGetReferralCode);
            Add(TcpType.TcpGame, PBProtocol.AckReferralReward, AckReferralReward);
            Add(TcpType.TcpGame, PBProtocol.AckLotteryPage, AckLotteryPage);
            Add(TcpType.TcpGame, PBProtocol.AckLotteryBuyInfo, AckLotteryBuyInfo);
            Add(TcpType.TcpGame, PBProtocol.AckCheckLotteryBuy, AckCheckLotteryBuy);
            Add(TcpType.TcpGame, PBProtocol.AckPuManWuLiPage, AckPuManWuLiPage);
            Add(TcpType.TcpGame, PBProtocol.AckPuManWuLiBuyInfo, AckPuManWuLiBuyInfo);
            Add(TcpType.TcpGame, PBProtocol.AckCheckPuManWuLiBuy, AckCheckPuManWuLiBuy);
            Add(TcpType.TcpGame, PBProtocol.AckNoviceSevenDay, AckNoviceSevenDay);
            Add(TcpType.TcpGame, PBProtocol.AckNewNoviceSevenDay, AckNewNoviceSevenDay);
            Add(TcpType.TcpGame, PBProtocol.AckIsOpenNoviceSevenDay, AckIsOpenNoviceSevenDay);
            Add(TcpType.TcpGame, PBProtocol.AckActivityOpenJump, onAckActivityOpenJump);
            Add(TcpType.TcpGame, PBProtocol.AckSeasonWarOrderPage, ResAckSeasonWarOrderPage);            
            Add(TcpType.TcpGame, PBProtocol.AckPracticePetInfo, AckPracticePetInfo);
            Add(TcpType.TcpGame, PBProtocol.AckPracticePetUp, AckPracticePetUp);
            Add(TcpType.TcpGame, PBProtocol.AckFullWarInfo, AckFullWarInfo);
            Add(TcpType.TcpGame, PBProtocol.AckRotate, onAckRotate);
            Add(TcpType.TcpGame, PBProtocol.AckDragonFest, AckDragonFest);
            Add(TcpType.TcpGame, PBProtocol.AckLuckyBagInfo, AckLuckyBagInfo);
            Add(TcpType.TcpGame, PBProtocol.AckPrayPage, AckPrayPage);
            Add(TcpType.TcpGame, PBProtocol.AckRecallInfo, AckRecallInfo);
            Add(TcpType.TcpGame, PBProtocol.AckRecallRefresh, AckRecallRefresh);
            Add(TcpType.TcpGame, PBProtocol.AckRecallDailyMissionInfo, AckRecallDailyMissionInfo);
            Add(TcpType.TcpGame, PBProtocol.AckPopUpInfo, AckPopUpInfo);            
            Add(TcpType.TcpGame, PBProtocol.AckLuckyCashBossList, ResAckLuckyCashBossList);
            Add(TcpType.TcpGame, PBProtocol.AckChronicleInfos, ResAckChronicleInfos);
            Add(TcpType.TcpGame, PBProtocol.AckSecrectGuarantee,ResSecrectGuarantee);
            Add(TcpType.TcpGame, PBProtocol.AckAncientBlessingRecord, ResAckAncientBlessingRecord);
            Add(TcpType.TcpGame, PBProtocol.AckAncientBlessingLottery, ResAckAncientBlessingLottery);
            Add(TcpType.TcpGame, PBProtocol.AckGemMinerShopInfo, AckGemMinerShopInfo);
            Add(TcpType.TcpGame, PBProtocol.AckGemLottery, AckGemLottery);
            Add(TcpType.TcpGame, PBProtocol.AckLoverRiverTask, ResAckLoverRiverTask);
            Add(TcpType.TcpGame, PBProtocol.AckLoverExchangeShopInfo, ResAckLoverExchangeShopInfo);
            Add(TcpType.TcpGame, PBProtocol.AckLoverMysteryBox, ResAckLoverMysteryBox);
            Add(TcpType.TcpGame, PBProtocol.AckLoverBoxRewards, ResAckLoverBoxRewards);
            Add(TcpType.TcpGame, PBProtocol.AckPanicBuyingShop, ResAckPanicBuyingShop);
            Add(TcpType.TcpGame, PBProtocol.AckPrivilegeShopItemList, ResAckPrivilegeShopItemList);
            Add(TcpType.TcpGame, PBProtocol.AckNationalDayTask, ResAckNationalDayTask);
            Add(TcpType.TcpGame, PBProtocol.AckNationalDayShopInfo, ResAckNationalDayShopInfo);
            Add(TcpType.TcpGame, PBProtocol.AckNationalDayLottery, ResAckNationalDayLottery);
            Add(TcpType.TcpGame, PBProtocol.AckNationalDayCompound, ResAckNationalDayCompound);
            Add(TcpType.TcpGame, PBProtocol.AckEnterParade, ResAckEnterParade);
            Add(TcpType.TcpGame, PBProtocol.AckNationalRobot, ResAckNationalRobot);
            Add(TcpType.TcpGame, PBProtocol.AckQuitParade, ResAckQuitParade);
            Add(TcpType.TcpGame, PBProtocol.AckReleaseBalloons, ResAckReleaseBalloons);
            Add(TcpType.TcpGame, PBProtocol.AckFirstChargeState, ResAckFirstChargeState);
            Add(TcpType.TcpGame, PBProtocol.AckParadeInfo, ResAckParadeInfo);
            Add(TcpType.TcpGame, PBProtocol.AckNationalParade, ResAckNationalParade);
            Add(TcpType.TcpGame, PBProtocol.AckNewbieTask, ResAckNewbieTask);
            Add(TcpType.TcpGame, PBProtocol.AckWorldProgressLottery, AckWorldProgressLottery);
            Add(TcpType.TcpGame, PBProtocol.AckWorldProgressLotteryLimit, AckWorldProgressLotteryLimit);
            Add(TcpType.TcpGame, PBProtocol.AckReqCarnivalRotate, AckReqCarnivalRotate);
            Add(TcpType.TcpGame, PBProtocol.AckTikTokRewardState, ResAckTikTokRewardState);
            Add(TcpType.TcpGame, PBProtocol.AckMechanicalBonusInfo, ResAckMechanicalBonusInfo);
            Add(TcpType.TcpGame, PBProtocol.AckLimitGift, ResAckLimitGift);
            Add(TcpType.TcpGame, PBProtocol.AckGetLimitGiftReward, ResAckGetLimitGiftReward);
            Add(TcpType.TcpGame, PBProtocol.AckNeedPopUp, ResAckNeedPopUp);
            // AckRotate and AckNewRotate go to two separate handlers, so the two wheels raise
            // different events and their listeners do not see each other's results.
            Add(TcpType.TcpGame, PBProtocol.AckNewRotate, onAckNewRotate);
            // 注册活动删除（这里亦可在其他子系统中注册）
            EventDispatcher.AddEventListener<Int32>(EventID.ACTIVITY_COMMON_DEL, DelAcivity);
        }
        /// <summary>
        /// Unregisters by channel and protocol id only; no handler is passed. The last call removes
        /// DelAcivity from the dispatcher using the same event id, Int32 type argument and method
        /// group that Init used, so the dispatcher can match the listener it stored.
        /// </summary>
        public override void Destroy()
        {
            Remove(TcpType.TcpGame, PBProtocol.AckQuestions);
            Remove(TcpType.TcpGame, PBProtocol.AckAnswer);
            Remove(TcpType.TcpGame, PBProtocol.AckMonthList);
            Remove(TcpType.TcpGame, PBProtocol.AckLuckyCashInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckLuckyCashResult);
            Remove(TcpType.TcpGame, PBProtocol.AckLuckyCashReward);
            Remove(TcpType.TcpGame, PBProtocol.AckActivitiesDailyInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckNewNoviceSevenDay);//七日乐
            Remove(TcpType.TcpGame, PBProtocol.AckActivityInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckDelActivity);
            Remove(TcpType.TcpGame, PBProtocol.AckSignInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckActivitiesWeek);
            Remove(TcpType.TcpGame, PBProtocol.AckVIPActivityInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckAnswerTime);
            Remove(TcpType.TcpGame, PBProtocol.AckActivityChoiceReward);
            Remove(TcpType.TcpGame, PBProtocol.AckReferralUsersInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckReferralCode);
            Remove(TcpType.TcpGame, PBProtocol.AckReferralStatus);
            Remove(TcpType.TcpGame, PBProtocol.AckGetReferralCode);
            Remove(TcpType.TcpGame, PBProtocol.AckReferralReward);
            Remove(TcpType.TcpGame, PBProtocol.AckLotteryPage);
            Remove(TcpType.TcpGame, PBProtocol.AckLotteryBuyInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckCheckLotteryBuy);
            Remove(TcpType.TcpGame, PBProtocol.AckPuManWuLiPage);
            Remove(TcpType.TcpGame, PBProtocol.AckPuManWuLiBuyInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckCheckPuManWuLiBuy);
            Remove(TcpType.TcpGame, PBProtocol.AckActivityOpenJump);
            Remove(TcpType.TcpGame, PBProtocol.AckSeasonWarOrderPage);
            Remove(TcpType.TcpGame, PBProtocol.AckPracticePetInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckPracticePetUp);
            Remove(TcpType.TcpGame, PBProtocol.AckFullWarInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckRotate);
            Remove(TcpType.TcpGame, PBProtocol.AckDragonFest);
            Remove(TcpType.TcpGame, PBProtocol.AckWorldProgressLottery);
            Remove(TcpType.TcpGame, PBProtocol.AckLuckyBagInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckRecallInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckRecallRefresh);
            Remove(TcpType.TcpGame, PBProtocol.AckRecallDailyMissionInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckPopUpInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckLuckyCashBossList);
            Remove(TcpType.TcpGame, PBProtocol.AckChronicleInfos);
            Remove(TcpType.TcpGame, PBProtocol.AckSecrectGuarantee);       
            Remove(TcpType.TcpGame, PBProtocol.AckAncientBlessingRecord);
            Remove(TcpType.TcpGame, PBProtocol.AckAncientBlessingLottery);
            Remove(TcpType.TcpGame, PBProtocol.AckGemMinerShopInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckGemLottery);
            Remove(TcpType.TcpGame, PBProtocol.AckLoverRiverTask);
            Remove(TcpType.TcpGame, PBProtocol.AckLoverExchangeShopInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckLoverMysteryBox);
            Remove(TcpType.TcpGame, PBProtocol.AckLoverBoxRewards);
            Remove(TcpType.TcpGame, PBProtocol.AckPanicBuyingShop);
            Remove(TcpType.TcpGame, PBProtocol.AckPrivilegeShopItemList);
            Remove(TcpType.TcpGame, PBProtocol.AckNationalDayTask); 
            Remove(TcpType.TcpGame, PBProtocol.AckNationalDayShopInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckNationalDayLottery);
            Remove(TcpType.TcpGame, PBProtocol.AckNationalDayCompound);
            Remove(TcpType.TcpGame, PBProtocol.AckEnterParade);
            Remove(TcpType.TcpGame, PBProtocol.AckNationalRobot);
            Remove(TcpType.TcpGame, PBProtocol.AckQuitParade);
            Remove(TcpType.TcpGame, PBProtocol.AckReleaseBalloons);
            Remove(TcpType.TcpGame, PBProtocol.AckParadeInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckNationalParade);
            Remove(TcpType.TcpGame, PBProtocol.AckNewbieTask);
            Remove(TcpType.TcpGame, PBProtocol.AckWorldProgressLotteryLimit);
            Remove(TcpType.TcpGame, PBProtocol.AckReqCarnivalRotate);
            Remove(TcpType.TcpGame, PBProtocol.AckTikTokRewardState);
            Remove(TcpType.TcpGame, PBProtocol.AckMechanicalBonusInfo);
            Remove(TcpType.TcpGame, PBProtocol.AckNeedPopUp);
            Remove(TcpType.TcpGame, PBProtocol.AckNewRotate);
            EventDispatcher.RemoveEventListener<Int32>(EventID.ACTIVITY_COMMON_DEL, DelAcivity);
        }
        /// <summary>
        /// Passes the whole decoded activity message to ActivityModel.SetActivitys. This handler
        /// raises no event itself; any UI refresh depends on what the model does with the data.
        /// </summary>
        void ResActivityInfo(ByteBuf buffer)
        {
            var netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckActivityInfo>(buffer);
            ActivityModel.Ins.SetActivitys(netInfo);
        }
        /// <summary>
        /// Server-driven removal. The decoded message goes to ActivityModel.DelActivitys, while
        /// local code removes activities by type through the ACTIVITY_COMMON_DEL event handled in
        /// DelAcivity.
        /// </summary>
        private void ResDelActivity(ByteBuf buffer)
        {
            var netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckDelActivity>(buffer);
            ActivityModel.Ins.DelActivitys(netInfo);

        }
        /// <summary>
        /// Identifies the activity by both id and type. Nothing is returned here; any answer
        /// arrives through a registered handler such as ResActivityInfo, which updates the model.
        /// </summary>
        public void ReqActivityInfo(Int32 Id, Int32 actType)
        {
            var reqActivityInfo = new ReqActivityInfo();
            reqActivityInfo.ActId = Id;
            reqActivityInfo.ActType = actType;
            // Every hand-serialized request in this class passes false as the second Serialize
            // argument, then sends the resulting buffer on the TcpGame channel.
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqActivityInfo, false, reqActivityInfo);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        /// <summary>
        /// 活动领奖
        /// </summary>
        /// <param name="configId"> 活动配置id </param>
        public void ReqActivityTakeReward(Int32 configId, Int32 extend1 = 0)
        {
            // extend1 defaults to 0, so callers claiming a reward with no extra choice can pass
            // configId alone; both values are copied into the request unchanged.
            var reqActivityInfo = new ReqActivityTakeReward();
            reqActivityInfo.ConfigId = configId;
            reqActivityInfo.Extend1 = extend1;
            if (PathUtils.IsEditor)
            {
                // configId + " extend1=" + extend1 is string concatenation, so the single {0} slot
                // receives both values: configId 12 with extend1 0 logs configId=12 extend1=0. The
                // log runs only when PathUtils.IsEditor is true.
                Zero.Log.Zero1("请求活动奖励configId={0}", configId + " extend1=" + extend1); 
            }
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqActivityTakeReward, false, reqActivityInfo);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        void DelAcivity(Int32 actType)
        {
            // The integer from the event is cast directly to ActivityType with no range check. A
            // value that matches no enum member still casts in C# and is passed on to
            // DelActivityByType as it is.
            var type = (ActivityType)actType;
            ActivityModel.Ins.DelActivityByType(type);
        }
        public void ReqPayTest(Int32 configId)
        {
            // Sends through NetUtil.Send with an explicit type argument instead of serializing by
            // hand. Unlike the editor-only logs elsewhere, this log line runs in every build.
            var pkg = new ProtoVO.ReqPayTest();
            pkg.PayId = configId;
            NetUtil.Send<ProtoVO.ReqPayTest>(PBProtocol.ReqPayTest, pkg);
            Zero.Log.Zero2("测试充值支付请求 @@@@@@@@@@@@@@@@ " + configId);
        }
        public void ReqQuestions(Boolean isOpenUI = false)
        {
            // The flag is stored in the model before the request goes out and is also sent as
            // Check, so ResQuestions can rely on IsOpenQuestUI being set by the time the reply
            // lands. After two quick calls, the model holds the second call's value, whichever
            // reply arrives first.
            ActivityModel.Ins.IsOpenQuestUI = isOpenUI;
            ReqQuestions reqActivityInfo = new ReqQuestions();
            reqActivityInfo.Check = isOpenUI;
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqQuestions, false, reqActivityInfo);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        public void ReqAnswer(Int32 id, String answer)
        {
            // The answer text is sent exactly as given; the verdict comes back through ResAnswer.
            var reqAnswer = new ReqAnswer();
            reqAnswer.Id = id;
            reqAnswer.Answer = answer;
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqAnswer, false, reqAnswer);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        void ResQuestions(ByteBuf buffer)
        {
            // Only stores the question data in the model; this handler touches no window or event
            // directly.
            var netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckQuestions>(buffer);
            ActivityModel.Ins.SetQuestions(netInfo);
        }
        void ResAnswer(ByteBuf buffer)
        {
            // Nothing is stored. Result and RightAnswer are broadcast as an Int32, String pair, so
            // listeners on ACTIVITY_ANSWER_RESULT must subscribe with those two type arguments in
            // that order.
            var netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckAnswer>(buffer);
            EventID.ACTIVITY_ANSWER_RESULT.gameEventNotifyAll<Int32, String>(netInfo.Result, netInfo.RightAnswer);
        }
        void onAckAnswerTime(ByteBuf buffer)
        {
            // Copies StartTime and EndTime into the model as received, with no conversion.
            var netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckAnswerTime>(buffer);
            ActivityModel.Ins.SetQuestionTime(netInfo.StartTime, netInfo.EndTime);
        }
        //----------------------------------------
        public void ReqGetAnswerReward()
        {
            // The claim request carries no fields; the server decides which answer reward applies.
            var reqActivityInfo = new ReqGetAnswerReward();
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqGetAnswerReward, false, reqActivityInfo);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
            // 资料有调整领完刷新 成功后重新发一次 1秒后因为服务器是有延时的
            ZeroTimerManager.Ins.StartOnceFixTimer(1, (f) =>
            {
                // The refresh goes through HotSingleton<ProxyMgr>.Ins.activityProxy rather than
                // this. Passing false sets IsOpenQuestUI to false and sends Check false, so the
                // refreshed question data arrives as a non-UI request. The timer starts whether or
                // not the claim succeeds, because nothing here waits for a reply.
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqQuestions(false);
            });
        }
        void ResAckMonthList(ByteBuf buffer) {//月卡信息返回
            // Replaces the monthly-card list in the model. The log after it runs only in the
            // editor.
            ProtoVO.AckMonthList netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckMonthList>(buffer);
            ActivityModel.Ins.setMonthlyCardInfoListData(netInfo);
            if (PathUtils.IsEditor)
            {
                Zero.Log.Zero2("AckMonthList");
            }
        }
        void ResAckNeedBuyMonthCard(ByteBuf buffer)
        {
            ProtoVO.AckNeedBuyMonthCard netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckNeedBuyMonthCard>(buffer);
            // The confirmation notice 170008 appears only when LessTime is true.
            // PrivilegeActivityWindow opens only if the player confirms, because the Open call
            // sits inside the callback.
            if (netInfo.LessTime)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(170008, () =>
                {
                    Singleton<WindowManager>.Instance.Open<PrivilegeActivityWindow>();
                });
            }
            // This log runs for every reply, whether or not the prompt was shown.
            Zero.Log.Zero1("AckNeedBuyMonthCard-收到需要月卡弹框的界面");
        }
        /// <summary>
        /// The purchase result does not return to this method; month-card data changes on the
        /// client only when an AckMonthList reply reaches ResAckMonthList.
        /// </summary>
        public void ReqBuyMonthCard(int id)//购买月卡
        {
            ProtoVO.ReqBuyMonthCard req = new ProtoVO.ReqBuyMonthCard();
            req.ConfigId = id;
            Zero.Log.Zero1("请求购买月卡id" + id);
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqBuyMonthCard, false, req);//请求购买月卡
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);

            
        }
        /// <summary>
        /// Same shape as ReqBuyMonthCard but on the daily-claim protocol. Both log the id in every
        /// build, not only in the editor.
        /// </summary>
        public void ReqDayReward(int id)//领取每日月卡奖励
        {
            ProtoVO.ReqDayReward req = new ProtoVO.ReqDayReward();
            req.ConfigId = id;
            Zero.Log.Zero1("请求领取月卡id" + id);
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqDayReward, false, req);//请求领取月卡
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        /// <summary>
        /// The id goes into MonthCardId, so the prayer page is requested per monthly card; any
        /// answer is broadcast by AckPrayPage.
        /// </summary>
        public void ReqPrayerPage(int id)
        {
            ProtoVO.ReqPrayPage req = new ProtoVO.ReqPrayPage();
            req.MonthCardId = id;
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqPrayPage, false, req);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        public void ReqPray(int id, System.Collections.Generic.List<ProtoVO.PBPrayInfo> info)
        {
            // The card id and the caller's prayer entries travel together. AddRange appends the
            // entries to the repeated PrayList in the caller's order; an empty list sends a
            // request with no prayer entries.
            ProtoVO.ReqPray req = new ProtoVO.ReqPray();
            req.MonthCardId = id;
            req.PrayList.AddRange(info);
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqPray, false, req);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        /// <summary>
        /// Public, unlike most handlers, but it only rebroadcasts the decoded page on
        /// ACTIVITY_Prayer_UPDATE; nothing is kept in the model.
        /// </summary>
        public void AckPrayPage(ByteBuf buffer)
        {
            ProtoVO.AckPrayPage netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckPrayPage>(buffer);
            EventID.ACTIVITY_Prayer_UPDATE.gameEventNotifyAll(netInfo);
        }
        public void ReqBuyChallengetTimes(int id)
        {
            // The parameter named id is sent in the Type field, not in an id field.
            ProtoVO.ReqBuyChallengetTimes req = new ProtoVO.ReqBuyChallengetTimes();
            req.Type = id;
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqBuyChallengetTimes, false, req);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        public void ReqLuckyCashResult()
        {
            // Neither lucky-cash request carries fields; their answers are handled by
            // ResLuckyCashResult and ResLuckyCashReward, which both write into the model.
            var pkg = new ProtoVO.ReqLuckyCashResult();
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqLuckyCashResult, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        public void ReqLuckyCashReward()
        {
            var pkg = new ProtoVO.ReqLuckyCashReward();
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqLuckyCashReward, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        void ResLuckyCashInfo(ByteBuf buffer)
        {
            // Stores the lucky-cash state in the model and raises no event here.
            var proto = HotProtobufSerializer.Deserialize<ProtoVO.AckLuckyCashInfo>(buffer);
            ActivityModel.Ins.SetLuckyCashInfo(proto);
        }
       
        void ResLuckyCashResult(ByteBuf buffer)
        {
            // The result goes into the model through SetLuckyCashResult; as with the info reply,
            // no event is raised here.
            var proto = HotProtobufSerializer.Deserialize<ProtoVO.AckLuckyCashResult>(buffer);
            ActivityModel.Ins.SetLuckyCashResult(proto);
        }
        void ResLuckyCashReward(ByteBuf buffer)
        {
            // The reward is stored first. The bag model's pending-use items are then cleared on
            // every reward reply, before the auto-mode check.
            var proto = HotProtobufSerializer.Deserialize<ProtoVO.AckLuckyCashReward>(buffer);
            ActivityModel.Ins.SetLuckyCashReward(proto);
            BagModel.Ins.ClearWillUseBagItems();
            // ACTIVITY_AUTODIGTREASURE_UPDATE is raised only while CommonModel.IsAutoDigTreasure
            // is true; with the flag off the handler ends after the clear.
            if (CommonModel.Ins.IsAutoDigTreasure) {
                EventID.ACTIVITY_AUTODIGTREASURE_UPDATE.gameEventNotifyAll();
                
            }
        }
        void ResAckActivitiesDailyInfo(ByteBuf buffer)
        {
            // Daily activity data goes only into the model through setActivitiesData; no event is
            // raised from here.
            var proto = HotProtobufSerializer.Deserialize<ProtoVO.AckActivitiesDailyInfo>(buffer);
            ActivityModel.Ins.setActivitiesData(proto);
        }
        /// <summary>
        /// 领取日常活跃能量奖励
        /// </summary>
        /// <param name="id"></param>
        public void ReqActivitiesDailyReward(Int32 id)
        {
            // The id parameter is sent as BoxId, selecting which energy box to claim.
            var pkg = new ReqActivitiesDailyReward();
            pkg.BoxId = id;
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqActivitiesDailyReward, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        /// <summary>
        /// 请求周常活动数据
        /// </summary>
        public void ReqActivitiesWeek()
        {
            // Carries no fields; the answer arrives in ResAckActivitiesWeek.
            var pkg = new ReqActivitiesWeek();
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqActivitiesWeek, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        void ResAckActivitiesWeek(ByteBuf buffer) {
            // Weekly data is not stored anywhere. Listeners on ACTIVITY_WEEKROW_UPDATE receive the
            // decoded message, and it is the only copy the client keeps.
            var proto = HotProtobufSerializer.Deserialize<ProtoVO.AckActivitiesWeek>(buffer);
            EventID.ACTIVITY_WEEKROW_UPDATE.gameEventNotifyAll(proto);
        }
        /// <summary>
        /// 请求签到奖励信息
        /// </summary>

        public void ReqSignInfo()
        {
            // Check-in info and the check-in itself are two requests with no fields; both rely on
            // ResAckSignInfo to show the outcome.
            var pkg = new ReqSignInfo();
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqSignInfo, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        /// <summary>
        /// 请求签到
        /// </summary>

        public void ReqSign()
        {
            // Sending the check-in does not update any local state; the UI changes only when a
            // check-in info reply is broadcast.
            var pkg = new ReqSign();
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqSign, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        /// <summary>
        /// 领取累签奖励
        /// </summary>
        /// <param name="configId"></param>
        public void ReqContinuousReward(Int32 configId) {
            // configId picks which cumulative check-in tier to claim.
            var pkg = new ReqContinuousReward();
            pkg.ConfigId = configId;
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqContinuousReward, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        /// <summary>
        /// 每日签到数据返回界面
        /// </summary>
        /// <param name="buffer"></param>
        void ResAckSignInfo(ByteBuf buffer)
        {
            // Like the weekly reply, check-in data goes straight to listeners and is not copied
            // into the model.
            var netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckSignInfo>(buffer);
            EventID.ACTIVITY_DAILYCHECKIN_UPDATE.gameEventNotifyAll(netInfo);
        }
        /// <summary>
        /// 请求激活VIP
        /// </summary>
        /// <param name="configId"></param>
        public void ReqActiveVIP(Int32 configId) {
            // configId is sent in the Id field, on the protocol constant spelled ReqActiveVip.
            var pkg = new ReqActiveVIP();
            pkg.Id = configId;
            NetUtil.Send(PBProtocol.ReqActiveVip, pkg);
        }
        void AckVIPActivityInfo(ByteBuf buffer) {
            // The data is stored before ACTIVITY_VIP_UPDATE is raised with no payload. Listeners
            // must read the model, so this order matters: a listener that ran before SetVipData
            // would see stale VIP data.
            var netInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckVIPActivityInfo>(buffer);
            ActivityModel.Ins.SetVipData(netInfo);
            EventID.ACTIVITY_VIP_UPDATE.gameEventNotifyAll();
        }
        /// <summary>
        /// 请求vip领取特惠礼包选择
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="ids"></param>
        public void ReqActivityChoiceReward(System.Int32 configId,List<System.Int32> ids) {
            // Every id in ids is appended to GiftConfigId in list order. The reply goes to
            // onAckActivityChoiceReward, which only reports failures.
            var pkg = new ReqActivityChoiceReward();
            pkg.ConfigId = configId;
            pkg.GiftConfigId.AddRange(ids);
            NetUtil.Send(PBProtocol.ReqActivityChoiceReward, pkg);
        }
        /// <summary>
        /// 请求vp支付购买特惠礼包
        /// </summary>
        /// <param name="bugID">购买礼包id</param>
        public void ReqActivityBuyChoiceGift(System.Int32 bugID)
        {
            // The bugID argument is sent as PayId.
            var pkg = new ReqBuyChoiceGift();
            pkg.PayId = bugID;
            NetUtil.Send(PBProtocol.ReqBuyChoiceGift, pkg);
        }
        /// <summary>
        /// 返回礼包选择领取
        /// </summary>
        /// <param name="buffer"></param>

        void onAckActivityChoiceReward(ByteBuf buffer)
        {
            // Only a nonzero Code is acted on, by showing the matching error tip. A zero code
            // raises no event, so success has to be noticed through other replies.
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckActivityChoiceReward>(buffer);
            if(info.Code != 0)
            {
                TipsMgr.Ins.ShowErrorTips(info.Code);
            }
        }
        /// <summary>
        /// 请求当前玩家是否领取过推荐码
        /// </summary>
        public void ReqReferralStatus() {
            // Carries no fields; the answer goes to AckReferralStatus, which caches it in the
            // model.
            var pkg = new ReqReferralStatus();
            NetUtil.Send(PBProtocol.ReqReferralStatus, pkg);
        }
        public void ReqReferralCode(String code) {
            // The code string is sent exactly as typed. Whether it is accepted is reported back
            // through AckReferralCode's Code.
            var pkg = new ReqReferralCode();
            pkg.ReferralCode = code;
            NetUtil.Send(PBProtocol.ReqReferralCode, pkg);
        }
        public void ReqGetReferralCode() {
            // Asks for the player's own referral code; the answer is cached whole by
            // AckGetReferralCode.
            var pkg = new ReqGetReferralCode();
            NetUtil.Send(PBProtocol.ReqGetReferralCode, pkg);
        }
        public void ReqReferralUsersInfo() {
            // Requests the invited-user counts and reward data handled by AckReferralUsersInfo.
            var pkg = new ReqReferralUsersInfo();
            NetUtil.Send(PBProtocol.ReqReferralUsersInfo, pkg);
        }
        /// <summary>
        /// 领取推荐码数量奖励
        /// </summary>
        /// <param name="configId">推荐码充值数量领取奖励配置Id</param>
        /// <param name="type">推荐码RMB/VP类型</param>
        public void ReqReferralReward(Int32 configId, Int32 type) {
            // configId selects the reward tier and type selects the currency kind, both copied as
            // given.
            var pkg = new ReqReferralReward();
            pkg.ConfigId = configId;
            pkg.Type = type;
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqReferralReward, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
            // The event is raised with no payload right after sending, before any reply. The same
            // event id is raised again in AckReferralReward, there with the decoded reply as its
            // argument.
            EventID.ACTIVITY_GETRECOMMENDCODEALLREWARD_UPDATE.gameEventNotifyAll();
        }
        void AckReferralCode(ByteBuf buffer)
        {
            // Only the Code field is forwarded; the rest of the reply is not kept.
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckReferralCode>(buffer);
            EventID.ACTIVITY_SETRECOMMENDCODECODE_UPDATE.gameEventNotifyAll(info.Code);
        }
        void AckReferralStatus(ByteBuf buffer)
        {
            // The status is stored in haveCode before the event fires, so listeners and later
            // readers of the model see the same value.
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckReferralStatus>(buffer);
            ActivityModel.Ins.haveCode = info.Status;
            EventID.ACTIVITY_GETRECOMMENDCODE_UPDATE.gameEventNotifyAll(info.Status);
        }
        void AckGetReferralCode(ByteBuf buffer)
        {
            // The whole reply is kept in ackGetReferralCode and no event is raised, so UI code
            // reads that field when it next needs the code.
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckGetReferralCode>(buffer);
            ActivityModel.Ins.ackGetReferralCode = info;
        }
        void AckReferralUsersInfo(ByteBuf buffer)
        {
            // The reply is stored in ackUploadReferralUsers before an argument-free event is
            // raised, so listeners read it from the model. This log runs in every build.
            Zero.Log.Zero1("返回已邀请、已成功邀请的人数和奖励数据");
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckReferralUsersInfo>(buffer);
            ActivityModel.Ins.ackUploadReferralUsers = info;
            EventID.ACTIVITY_RECOMMENDCODEALLINFO_UPDATE.gameEventNotifyAll();
        }
        void AckReferralReward(ByteBuf buffer) {
            // The decoded reply goes out under the same event id that ReqReferralReward raises
            // without arguments.
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckReferralReward>(buffer);
            EventID.ACTIVITY_GETRECOMMENDCODEALLREWARD_UPDATE.gameEventNotifyAll(info);
        }
        public void ReqLotteryPage() {
            // Carries no fields; the page comes back through AckLotteryPage.
            var pkg = new ReqLotteryPage();
            NetUtil.Send(PBProtocol.ReqLotteryPage, pkg);
        }
        void AckLotteryPage(ByteBuf buffer)
        {
            // Forwarded to listeners only; no lottery page data is stored.
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckLotteryPage>(buffer);
            EventID.ACTIVITY_LUCKLOTTERY_UPDATE.gameEventNotifyAll(info);
        }
        void AckLotteryBuyInfo(ByteBuf buffer)
        {
            // The log is editor-only; the buy info is then broadcast on
            // ACTIVITY_LUCKLOTTERYBUYINFO_UPDATE.
            if (PathUtils.IsEditor) {
                Zero.Log.Zero2("二元彩购买数据下发");
            }
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckLotteryBuyInfo>(buffer);
            EventID.ACTIVITY_LUCKLOTTERYBUYINFO_UPDATE.gameEventNotifyAll(info);
        }
        public void ReqCheckLotteryBuy()
        {
            // Asks whether a lottery purchase is allowed; the answer is broadcast by
            // AckCheckLotteryBuy.
            var pkg = new ReqCheckLotteryBuy();
            NetUtil.Send(PBProtocol.ReqCheckLotteryBuy, pkg);
        }
        void AckCheckLotteryBuy(ByteBuf buffer)
        {
            // The whole check reply is broadcast; listeners read its fields to decide what to
            // show.
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckCheckLotteryBuy>(buffer);
            EventID.ACTIVITY_CHECKLUCKLOTTERYBUY_UPDATE.gameEventNotifyAll(info);
        }
        public void ReqPuManWuLiPage()
        {
            // This log runs in every build, unlike the editor-only buy-info log below.
            Zero.Log.Zero2("请求扑满乌力彩票数据");
            var pkg = new ReqPuManWuLiPage();
            NetUtil.Send(PBProtocol.ReqPuManWuLiPage, pkg);
        }
        void AckPuManWuLiPage(ByteBuf buffer)
        {
            Zero.Log.Zero2("扑满乌力数据下发");
            // Logs, then forwards the page data on ACTIVITY_LUCKLOTTERY_PIG_UPDATE without storing
            // it.
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckPuManWuLiPage>(buffer);
            EventID.ACTIVITY_LUCKLOTTERY_PIG_UPDATE.gameEventNotifyAll(info);
        }
        void AckPuManWuLiBuyInfo(ByteBuf buffer)
        {
            // Mirrors AckLotteryBuyInfo, but publishes on the PIG event id so the two lotteries'
            // listeners stay apart.
            if (PathUtils.IsEditor)
            {
                Zero.Log.Zero2("扑满乌力购买数据下发");
            }
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckPuManWuLiBuyInfo>(buffer);
            EventID.ACTIVITY_LUCKLOTTERYBUYINFO_PIG_UPDATE.gameEventNotifyAll(info);
        }
        public void ReqCheckPuManWuLiBuy()
        {
            // Asks whether a PuManWuLi purchase is allowed; the answer is handled by
            // AckCheckPuManWuLiBuy.
            var pkg = new ReqCheckPuManWuLiBuy();
            NetUtil.Send(PBProtocol.ReqCheckPuManWuLiBuy, pkg);
        }
        void AckCheckPuManWuLiBuy(ByteBuf buffer)
        {
            var info = HotProtobufSerializer.Deserialize<ProtoVO.AckCheckPuManWuLiBuy>(buffer);
            // The log treats Code == 0 as "purchase allowed". The full reply is broadcast whatever
            // the code is, so listeners must check Code themselves.
            Zero.Log.Zero2($"检测购买数据返回，是否可购买：{info.Code == 0}");
            EventID.ACTIVITY_CHECKLUCKLOTTERYBUY_PIG_UPDATE.gameEventNotifyAll(info);
        }


        //---七日乐------------------
        
        /// <summary>
        /// 七日乐请求
        /// </summary>
        public void ReqNoviceSevenDay()
        {
            // Carries no fields; the answer goes to AckNoviceSevenDay, which caches it in the
            // model.
            ReqNoviceSevenDay proto = new ReqNoviceSevenDay();
            NetUtil.Send(PBProtocol.ReqNoviceSevenDay, proto);
        }

        /// <summary>
        /// 领取任务奖励（每日任务，循环任务）
        /// </summary>
        /// <param name="taskConfigId"></param>
        public void ReqGetTaskReward(int taskConfigId)
        {
            // taskConfigId identifies the task whose reward is claimed.
            ReqGetTaskReward proto = new ReqGetTaskReward();
            proto.TaskConfigId = taskConfigId;
            NetUtil.Send(PBProtocol.ReqGetTaskReward, proto);
        }
        /// <summary>
        /// 领取积分奖励（可选礼包领取）
        /// </summary>
        /// <param name="taskConfigId"></param>
        public void ReqGetIntegralReward(int taskConfigId)
        {
            // The argument named taskConfigId is sent in the IntegralConfigId field.
            ReqGetIntegralReward proto = new ReqGetIntegralReward();
            proto.IntegralConfigId = taskConfigId;
            NetUtil.Send(PBProtocol.ReqGetIntegralReward, proto);
        }
        /// <summary>
        /// 七日乐是否开启
        /// </summary>
        /// <param name="buffer"></param>
        public void AckIsOpenNoviceSevenDay(ByteBuf buffer)
        {
            // IsOpen is cached in isSevenDayActivity before the whole message is broadcast, so
            // code that checks the model later agrees with what listeners were told.
            AckIsOpenNoviceSevenDay proto = HotProtobufSerializer.Deserialize<AckIsOpenNoviceSevenDay>(buffer);
            ActivityModel.Ins.isSevenDayActivity = proto.IsOpen;
            EventID.ACTIVITY_SEVENDAYOPEN_UPDATE.gameEventNotifyAll(proto);
        }
        /// <summary>
        /// 七日乐返回
        /// </summary>
        /// <param name="buffer"></param>
        void AckNoviceSevenDay(ByteBuf buffer)
        {
            // The reply is kept in ackNoviceSevenDay and also broadcast, so a window opened later
            // can read the last state from the model.
            AckNoviceSevenDay proto = HotProtobufSerializer.Deserialize<AckNoviceSevenDay>(buffer);
            ActivityModel.Ins.ackNoviceSevenDay = proto;
            EventID.ACTIVITY_SEVENDAY_UPDATE.gameEventNotifyAll(proto);
        }
        //购买七日乐盲盒请求
        public void ReqActivityBuySevenDay(int payId) {
            // The blind-box purchase sends only payId; the outcome is reported through other
            // replies.
            ReqBuyNoviceDay proto = new ReqBuyNoviceDay();
            proto.PayId = payId;
            NetUtil.Send(PBProtocol.ReqBuyNoviceDay, proto);
        }

        //以下新版七日乐
        void ResAckNewbieTask(ByteBuf buffer) {
            // Not stored. The decoded reply reaches only ACTIVITY_BeginnerTaskActivity_UPDATE
            // listeners, and the log runs in every build.
            AckNewbieTask proto = HotProtobufSerializer.Deserialize<AckNewbieTask>(buffer);
            Zero.Log.Zero2("新手任务和进阶任务返回");
            EventID.ACTIVITY_BeginnerTaskActivity_UPDATE.gameEventNotifyAll(proto);
        }
        /// <summary>
        /// 七日乐请求
        /// </summary>
        public void ReqNewbieTask(int type)
        {
            // type is forwarded unchanged and also written to the log; it selects which task set
            // the server returns.
            ReqNewbieTask proto = new ReqNewbieTask();
            proto.Type = type;
            NetUtil.Send(PBProtocol.ReqNewbieTask, proto);
            Zero.Log.Zero2("请求新手任务和进阶任务界面type="+ type);
        }

        /// <summary>
        /// 领取任务奖励（每日任务，循环任务）
        /// </summary>
        /// <param name="taskConfigId"></param>
        public void ReqGetNewbieTaskReward(int type, int taskConfigId)
        {
            // Like the other newbie-task requests, this carries type, so one method serves
            // whichever task set the caller chose.
            ReqGetNewbieTaskReward proto = new ReqGetNewbieTaskReward();
            proto.Type = type;
            proto.TaskConfigId = taskConfigId;
            NetUtil.Send(PBProtocol.ReqGetNewbieTaskReward, proto);
            Zero.Log.Zero2("请求领取新手任务和进阶任务奖励type=" + type +" taskConfigId="+taskConfigId);
        }
        /// <summary>
        /// 领取积分奖励（可选礼包领取）
        /// </summary>
        /// <param name="integralConfigId"></param>
        public void ReqGetNewbieIntegralReward(int type, int integralConfigId)
        {
            // type and integralConfigId are both copied as given and logged in every build.
            ReqGetNewbieIntegralReward proto = new ReqGetNewbieIntegralReward();
            proto.Type = type;
            proto.IntegralConfigId = integralConfigId;
            NetUtil.Send(PBProtocol.ReqGetNewbieIntegralReward, proto);
            Zero.Log.Zero2("请求领取新手任务和进阶任务积分奖励type=" + type + " integralConfigId=" + integralConfigId);
        }

        public void ReqBuyNewbieTaskGiftBag(int type, int giftId)
        {
            // giftId names the gift bag within the task set selected by type.
            ReqBuyNewbieTaskGiftBag proto = new ReqBuyNewbieTaskGiftBag();
            proto.Type = type;
            proto.GiftId = giftId;
            NetUtil.Send(PBProtocol.ReqBuyNewbieTaskGiftBag, proto);
            Zero.Log.Zero2("请求购买新手任务和进阶任务礼包type=" + type + " giftId="+ giftId);
        }


        /// <summary>
        /// 新手七日乐主界面数据返回
        /// </summary>
        /// <param name="buffer"></param>
        void AckNewNoviceSevenDay(ByteBuf buffer)
        {
            // The reply is cached in ackNewNoviceSevenDay before it is broadcast, so listeners and
            // later readers of the model see the same data.
            AckNewNoviceSevenDay proto = HotProtobufSerializer.Deserialize<AckNewNoviceSevenDay>(buffer);
            ActivityModel.Ins.ackNewNoviceSevenDay = proto;
            Zero.Log.Zero2("新手七天乐主界面数据返回");
            EventID.ACTIVITY_SEVENDAY_NEW_UPDATE.gameEventNotifyAll(proto);
            
        }

        public void ReqNewNoviceSevenDay()
        {
            // Carries no fields; the answer goes to AckNewNoviceSevenDay.
            ReqNewNoviceSevenDay proto = new ReqNewNoviceSevenDay();
            NetUtil.Send(PBProtocol.ReqNewNoviceSevenDay, proto);
            Zero.Log.Zero2("请求七天乐主界面信息");
        }

        public void ReqNewNoviceGetTaskReward(int taskConfigId)
        {
            // taskConfigId names the task whose reward is claimed in the new seven-day activity.
            ReqNewNoviceGetTaskReward proto = new ReqNewNoviceGetTaskReward();
            proto.TaskConfigId = taskConfigId;
            NetUtil.Send(PBProtocol.ReqNewNoviceGetTaskReward, proto);
        }

        public void ReqNewNoviceGetIntegralReward(int taskConfigId)
        {
            // The argument named taskConfigId is sent in the IntegralConfigId field, as in
            // ReqGetIntegralReward.
            ReqNewNoviceGetIntegralReward proto = new ReqNewNoviceGetIntegralReward();
            proto.IntegralConfigId = taskConfigId;
            NetUtil.Send(PBProtocol.ReqNewNoviceGetIntegralReward, proto);
        }


        /// <summary>////
        /// 购买新手七日乐
        /// </summary>
        /// <param name="payId"></param>
        public void ReqBuyNewNoviceDay(int payId)
        {
            // Only payId is sent; nothing local changes until a reply arrives.
            ReqBuyNewNoviceDay proto = new ReqBuyNewNoviceDay();
            proto.PayId = payId;
            NetUtil.Send(PBProtocol.ReqBuyNewNoviceDay, proto);
        }



        /// <summary>
        /// 请求活动开启跳转数据
        /// </summary>
        /// <param name="buffer"></param>
        void onAckActivityOpenJump(ByteBuf buffer) {
            // Looks up the jump configuration by the reply's ConfigId. When getVO finds nothing,
            // the reply is dropped without a tip or event.
            ProtoVO.AckActivityOpenJump netInfo = HotProtobufSerializer.Deserialize<AckActivityOpenJump>(buffer);
            ConfigActivitiesJumpVO vo = ConfigActivitiesJumpMgr.Ins.getVO(netInfo.ConfigId);
            if (vo != null) {
                // Notice 101015 is shown with the activity's localized name as extra text;
                // SkipEvent runs only if the player confirms.
                TipsMgr.Ins.OpenNoticeConfirmWindow(101015, delegate () {
                    // redirect must hold at least two elements. Its second element is passed first
                    // and its first element second, so a row of [a, b] calls SkipEvent(b, a).
                    FGUIUtils.SkipEvent(vo.redirect[1], vo.redirect[0]);
                }, null, FGUIUtils.GetStringByLangID(vo.Name));
            }
        }
        #region 赛季战令
        /// <summary>
        ///  发送上报赛季战令请求数据
        /// </summary>
        public void ReqSeasonWarOrderPage()
        {
            // The log runs in every build; the page reply is handled by ResAckSeasonWarOrderPage.
            ReqSeasonWarOrderPage pkg = new ReqSeasonWarOrderPage();
            Zero.Log.Zero1("请求赛季战令任务页面");
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqSeasonWarOrderPage, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        void ResAckSeasonWarOrderPage(ByteBuf buffer)
        {
            AckSeasonWarOrderPage proto = HotProtobufSerializer.Deserialize<AckSeasonWarOrderPage>(buffer);
            // The window is matched by its name string. When it is not open, or its name no longer
            // matches, the reply is discarded and nothing is cached for later.
            if (Singleton<WindowManager>.Instance.IsOpenWindow("LimitActivitySeasonWarMakesTaskWindow"))
            {
                EventID.ACTIVITY_SEASONWARMAKESTASK_UPDATE.gameEventNotifyAll(proto);
            }
        }
        /// <summary>
        /// 请求购买赛季战令等级
        /// </summary>
        public void ReqSeasonWarOrderBuyLevel()
        {
            // Carries no fields; the level to buy is decided by the server.
            ReqSeasonWarOrderBuyLevel pkg = new ReqSeasonWarOrderBuyLevel();
            Zero.Log.Zero1("请求购买赛季战令等级");
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqSeasonWarOrderBuyLevel, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        /// <summary>
        /// 请求刷新赛季战令任务
        /// </summary>
        public void ReqSeasonWarOrderRefreshTask(int configId)
        {
            // configId picks the task to refresh and is logged with the request.
            ReqSeasonWarOrderRefreshTask pkg = new ReqSeasonWarOrderRefreshTask();
            pkg.ConfigId = configId;
            Zero.Log.Zero1("请求刷新赛季战令任务id="+configId);
            var buff = ProtobufSerializer.Serialize(PBProtocol.ReqSeasonWarOrderRefreshTask, false, pkg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }
        #endregion
        #region 修炼宠物
        /// <summary>
        /// 发送上报修炼宠物请求数据
        /// </summary>
        public void ReqPracticePetInfo()
        {
            // Carries no fields; the answer is broadcast by AckPracticePetInfo.
            ReqPracticePetInfo proto= new ReqPracticePetInfo();
            NetUtil.Send(PBProtocol.ReqPracticePetInfo, proto);
        }
        /// <summary>
        /// 发送修炼宠物上阵请求数据
        /// </summary>
        public void ReqPracticePetUp(int petId)
        {
            // petId is the pet to put into practice; a successful reply triggers a ranking
            // refresh.
            ReqPracticePetUp proto = new ReqPracticePetUp();
            proto.PetId = petId;
            NetUtil.Send(PBProtocol.ReqPracticePetUp, proto);
        }
        /// <summary>
        /// 修炼宠物返回数据
        /// </summary>
        /// <param name="buffer"></param>
        void AckPracticePetInfo(ByteBuf buffer)
        {
            AckPracticePetInfo proto= HotProtobufSerializer.Deserialize<AckPracticePetInfo>(buffer);
            // Broadcast before the log and not stored in the model.
            EventID.ACTIVITY_PRACTICEPETINFO_UPDATE.gameEventNotifyAll(proto);
            Zero.Log.Zero2("返回已提交宠物页面数据");
        }
        void AckPracticePetUp(ByteBuf buffer)
        {
            AckPracticePetUp proto = HotProtobufSerializer.Deserialize<AckPracticePetUp>(buffer);
            // A zero code asks the ranking proxy for RankingType.PetCultivate so the ranking
            // reflects the new pet. A nonzero code is ignored here, with no tip.
            if (proto.Code == 0)
            {
                HotSingleton<ProxyMgr>.Ins.rankingProxy.ReqRank(RankingType.PetCultivate);
            }
        }
        #endregion
        #region 计划表任务
        /// <summary>
        /// 发送上报满勤奖励信息请求数据
        /// </summary>
        public void ReqFullWarInfo()
        {
            // Carries no fields; the answer is broadcast by AckFullWarInfo.
            ReqFullWarInfo pkg = new ReqFullWarInfo();
            NetUtil.Send(PBProtocol.ReqFullWarInfo, pkg);
        }
        void AckFullWarInfo(ByteBuf buffer)
        {
            // Forwards the decoded reply to listeners without storing it.
            AckFullWarInfo proto = HotProtobufSerializer.Deserialize<AckFullWarInfo>(buffer);
            EventID.ACTIVITY_FULLWARINFO_UPDATE.gameEventNotifyAll(proto);
        }
        /// <summary>
        /// 发送上报满勤奖励信息请求数据
        /// </summary>
        public void ReqFullWarSubmit(Dictionary<int,int> itemMap)
        {
            // Converts the item map into KeyValueMap entries, in the dictionary's enumeration
            // order.
            ReqFullWarSubmit pkg = new ReqFullWarSubmit();
            foreach (KeyValuePair<int,int> kvp in itemMap)
            {
                KeyValueMap itemData = new KeyValueMap();
                itemData.AttrKey = kvp.Key;
                itemData.AttrValue = kvp.Value;
                // Entries whose value is zero are skipped. For {101: 3, 102: 0} only (101, 3) is
                // added.
                if (kvp.Value != 0)
                {
                    pkg.Str.Add(itemData);
                }
            }
            // The request is sent only if at least one entry survived, so an empty map or one with
            // only zero values sends nothing.
            if(pkg.Str.Count > 0)
            {
                NetUtil.Send(PBProtocol.ReqFullWarSubmit, pkg);
            }
        }
        /// <summary>
        /// 发送上报满勤奖励奖励请求数据
        /// </summary>
        public void ReqFullWarTakeReward(int configId)
        {
            // configId selects which full-attendance reward to claim.
            ReqFullWarTakeReward pkg = new ReqFullWarTakeReward();
            pkg.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqFullWarTakeReward, pkg);
        }
        #endregion
        #region 转出好彩来 转出超级好彩来
        public void ReqRotate(bool isMore)
        {
            // The bool is sent as IsTen. ReqNewRotate sends the same field but lets callers omit
            // it, defaulting to false.
            ReqRotate pkg = new ReqRotate();
            pkg.IsTen = isMore;
            NetUtil.Send(PBProtocol.ReqRotate, pkg);
        }
        public void ReqNewRotate(bool isMore = false)
        {
            ReqNewRotate pkg = new ReqNewRotate();
            pkg.IsTen = isMore;
            NetUtil.Send(PBProtocol.ReqNewRotate, pkg);
        }
        void onAckRotate(ByteBuf buffer) {
            // Code 0 raises ACTIVITY_LOTTERY_UPDATE with the reply and returns. Any other code
            // shows the error tip for that code and raises nothing, so listeners see only
            // successful spins.
            AckRotate proto = HotProtobufSerializer.Deserialize<AckRotate>(buffer);
            if(proto.Code == 0)
            {
                EventID.ACTIVITY_LOTTERY_UPDATE.gameEventNotifyAll(proto);
                return;
            }
            TipsMgr.Ins.ShowErrorTips(proto.Code);
        }
        void onAckNewRotate(ByteBuf buffer)
        {
            // Same code check as onAckRotate, but on ACTIVITY_LOTTERYNew_UPDATE, so the two
            // wheels' listeners stay separate.
            AckNewRotate proto = HotProtobufSerializer.Deserialize<AckNewRotate>(buffer);
            if (proto.Code == 0)
            {
                EventID.ACTIVITY_LOTTERYNew_UPDATE.gameEventNotifyAll(proto);
                return;
            }
            TipsMgr.Ins.ShowErrorTips(proto.Code);
        }
        public void ReqRotatePointAward()
        {
            // The two point-award requests carry no fields and differ only in protocol, one for
            // each wheel.
            ReqRotatePointAward pkg = new ReqRotatePointAward();
            NetUtil.Send(PBProtocol.ReqRotatePointAward, pkg);
        }
        public void ReqNewRotatePointAward()
        {
            ReqNewRotatePointAward pkg = new ReqNewRotatePointAward();
            NetUtil.Send(PBProtocol.ReqNewRotatePointAward, pkg);
        }
        #endregion
        //#----------------------------
        #region 嘉年华乐翻天转盘
        public void ReqCarnivalRotate(bool isMore)
        {
            // isMore goes into IsTen; the result comes back through AckReqCarnivalRotate.
            ReqCarnivalRotate pkg = new ReqCarnivalRotate();
            pkg.IsTen = isMore;
            NetUtil.Send(PBProtocol.ReqCarnivalRotate, pkg);
        }

        void AckReqCarnivalRotate(ByteBuf buffer) {
            // Follows the same pattern as the rotate handlers: success publishes on the carnival
            // event, failure only shows the error tip.
            AckReqCarnivalRotate proto = HotProtobufSerializer.Deserialize<AckReqCarnivalRotate>(buffer);
            if (proto.Code == 0)
            {
                EventID.ACTIVITY_CARNIVAL_LOTTERY_UPDATE.gameEventNotifyAll(proto);
                return;
            }
            TipsMgr.Ins.ShowErrorTips(proto.Code);
        }


        public void ReqCarnivalPointAward()
        {
            // Carries no fields; the server decides which point award is due.
            ReqCarnivalPointAward pkg = new ReqCarnivalPointAward();
            NetUtil.Send(PBProtocol.ReqCarnivalPointAward, pkg);
        }
        #endregion
        #region 端午节活动
        public void ReqDragonFest(bool isMore)
        {
            // isMore is sent as IsTen; the result goes to AckDragonFest.
            ReqDragonFest pkg = new ReqDragonFest();
            pkg.IsTen = isMore;
            NetUtil.Send(PBProtocol.ReqDragonFest, pkg);
        }
        void AckDragonFest(ByteBuf buffer)
        {
            // On success the reply is raised with object as the type argument, as in the two
            // world-boss handlers below, so listeners receive it as object. A nonzero code shows
            // the tip only.
            AckDragonFest proto = HotProtobufSerializer.Deserialize<AckDragonFest>(buffer);
            if (proto.Code == 0)
            {
                EventID.ACTIVITY_JUNE_LOTTERY_UPDATE.gameEventNotifyAll<object>(proto);
                return;
            }
            TipsMgr.Ins.ShowErrorTips(proto.Code);
        }
        #endregion
        #region 世界boss活动
        public void ReqWorldProgressLottery(bool isMore)
        {
            // Same IsTen flag as the other draws; the answer goes to AckWorldProgressLottery.
            ReqWorldProgressLottery pkg = new ReqWorldProgressLottery();
            pkg.IsTen = isMore;
            NetUtil.Send(PBProtocol.ReqWorldProgressLottery, pkg);
        }
        void AckWorldProgressLottery(ByteBuf buffer)
        {
            // Code 0 publishes the reply as object on the world-boss event; any other code ends in
            // an error tip.
            AckWorldProgressLottery proto = HotProtobufSerializer.Deserialize<AckWorldProgressLottery>(buffer);
            if (proto.Code == 0)
            {
                EventID.ACTIVITY_JUNE_LOTTERY_WORLDBOSS_UPDATE.gameEventNotifyAll<object>(proto);
                return;
            }
            TipsMgr.Ins.ShowErrorTips(proto.Code);
        }
        public void ReqWorldProgressLotteryLimit(bool isMore,int bossId)
        {
            // Adds bossId to the IsTen flag, so the limited draw applies to the chosen boss.
            ReqWorldProgressLotteryLimit pkg = new ReqWorldProgressLotteryLimit();
            pkg.IsTen = isMore;
            pkg.BossId = bossId;
            NetUtil.Send(PBProtocol.ReqWorldProgressLotteryLimit, pkg);
        }
        void AckWorldProgressLotteryLimit(ByteBuf buffer)
        {
            // Same success or error split as AckWorldProgressLottery, but on the LIMIT event id.
            AckWorldProgressLotteryLimit proto = HotProtobufSerializer.Deserialize<AckWorldProgressLotteryLimit>(buffer);
            if (proto.Code == 0)
            {
                EventID.ACTIVITY_JUNE_LOTTERY_WORLDBOSS_LIMIT_UPDATE.gameEventNotifyAll<object>(proto);
                return;
            }
            TipsMgr.Ins.ShowErrorTips(proto.Code);
        }
        #endregion

        #region 幸运福袋
        public void ReqLuckyBagInfo(int id)
        {
            // The id argument is sent as ActId.
            ReqLuckyBagInfo pkg = new ReqLuckyBagInfo();
            pkg.ActId = id;
            NetUtil.Send(PBProtocol.ReqLuckyBagInfo, pkg);
        }
        void AckLuckyBagInfo(ByteBuf buffer)
        {
            // The decoded bag info is broadcast and not stored.
            AckLuckyBagInfo proto= HotProtobufSerializer.Deserialize<AckLuckyBagInfo>(buffer);
            EventID.ACTIVITY_LUCKBAG_UPDATE.gameEventNotifyAll(proto);
        }
        /// <summary>
        /// 购买盲盒
        /// </summary>
        /// <param name="configId"></param>
        public void ReqLuckyBagBuy(int configId)
        {
            // configId selects the blind box to buy; no result is handled locally.
            ReqLuckyBagBuy pkg = new ReqLuckyBagBuy();
            pkg.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqLuckyBagBuy, pkg);
        }
        /// <summary>
        /// 领取盲盒奖励
        /// </summary>
        /// <param name="configId"></param>
        public void ReqLuckyBagTake(int configId)
        {
            // Same field as ReqLuckyBagBuy, on the claim protocol.
            ReqLuckyBagTake pkg = new ReqLuckyBagTake();
            pkg.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqLuckyBagTake, pkg);
        }

        #endregion
        #region 周年庆召回活动
        public void ReqRecallInfo()
        {
            // Carries no fields; the answer is broadcast by AckRecallInfo.
            ReqRecallInfo pkg = new ReqRecallInfo();
            NetUtil.Send(PBProtocol.ReqRecallInfo, pkg);
        }
        void AckRecallInfo(ByteBuf buffer)
        {
            // Forwards the recall info to listeners without storing it.
            AckRecallInfo proto = HotProtobufSerializer.Deserialize<AckRecallInfo>(buffer);
            EventID.ACTIVITY_ANNIVERSARYREACLL_UPDATE.gameEventNotifyAll(proto);
        }
        public void ReqRecallReplace()
        {
            // ReqRecallReplace and ReqRecallRefresh both carry no fields; only the refresh has a
            // registered reply handler here.
            ReqRecallReplace pkg = new ReqRecallReplace();
            NetUtil.Send(PBProtocol.ReqRecallReplace, pkg);
        }
        public void ReqRecallRefresh()
        {
            ReqRecallRefresh pkg = new ReqRecallRefresh();
            NetUtil.Send(PBProtocol.ReqRecallRefresh, pkg);
        }
        void AckRecallRefresh(ByteBuf buffer)
        {
            // The refresh reply is published on the reward-tips event, not on the main recall info
            // event.
            AckRecallRefresh proto = HotProtobufSerializer.Deserialize<AckRecallRefresh>(buffer);
            EventID.ACTIVITY_ANNIVERSARYREACLLREWARDTIPS_UPDATE.gameEventNotifyAll(proto);
        }
        public void ReqRecallTake()
        {
            // Carries no fields; the server decides which recall reward is due.
            ReqRecallTake pkg = new ReqRecallTake();
            NetUtil.Send(PBProtocol.ReqRecallTake, pkg);
        }
        public void ReqRecallDailyMissionInfo()
        {
            // Carries no fields; the task data is broadcast by AckRecallDailyMissionInfo.
            ReqRecallDailyMissionInfo pkg = new ReqRecallDailyMissionInfo();
            NetUtil.Send(PBProtocol.ReqRecallDailyMissionInfo, pkg);
        }
        void AckRecallDailyMissionInfo(ByteBuf buffer)
        {
            // Forwards the daily mission data to listeners without storing it.
            AckRecallDailyMissionInfo proto = HotProtobufSerializer.Deserialize<AckRecallDailyMissionInfo>(buffer);
            EventID.ACTIVITY_ANNIVERSARYREACLLTASK_UPDATE.gameEventNotifyAll(proto);
        }
        public void ReqRecallBinding(string code)
        {
            // The code string is copied into the request unchanged.
            ReqRecallBinding pkg = new ReqRecallBinding();
            pkg.Code = code;
            NetUtil.Send(PBProtocol.ReqRecallBinding, pkg);
        }
        void AckRecallBinding(ByteBuf buffer)
        {
            AckRecallBinding proto = HotProtobufSerializer.Deserialize<AckRecallBinding>(buffer);
        }
        public void ReqRecallBuy()
        {
            // Carries no fields; the item to buy is decided by the server.
            ReqRecallBuy pkg = new ReqRecallBuy();
            NetUtil.Send(PBProtocol.ReqRecallBuy, pkg);
        }
        void AckPopUpInfo(ByteBuf buffer)
        {
            AckPopUpInfo proto = HotProtobufSerializer.Deserialize<AckPopUpInfo>(buffer);
        }
        #endregion
        public void ReqLuckyCashBossList()
        {
            // Carries no fields; the answer is handled by ResAckLuckyCashBossList.
            var pkg = new ReqLuckyCashBossList();
            NetUtil.Send(PBProtocol.ReqLuckyCashBossList, pkg);
        }
        void ResAckLuckyCashBossList(ByteBuf buffer)
        {
            var proto = HotProtobufSerializer.Deserialize<ProtoVO.AckLuckyCashBossList>(buffer);
            // This log runs in every build and reports the sizes of BossList and RecordlList.
            Zero.Log.Zero1("收到宝图BOSS界面返回num=" + proto.BossList.Count + " 记录数量=" + proto.RecordlList.Count);
            // If the boss window is already open it gets the data by event and the method returns.
            // Otherwise the window is opened with the reply as its argument. Either way the reply
            // reaches the window once, and no second window is opened.
            if (Singleton<WindowManager>.Instance.IsOpenWindow("OnePieceBossWindow"))
            {
                EventID.AckOnePieceBossInfo_Update.gameEventNotifyAll(proto);
                return;
            }
            Singleton<WindowManager>.Instance.Open<OnePieceBossWindow>(proto);
        }
        /// <summary>
        /// 请求编年史信息
        /// </summary>
        public void ReqChronicleInfos()
        {
            // The log runs after sending, in every build.
            var pkg = new ReqChronicleInfos();
            NetUtil.Send(PBProtocol.ReqChronicleInfos, pkg);
            Zero.Log.Zero1("请求编年史信息");
        }
        /// <summary>
        /// 获取编年史信息
        /// </summary>
        /// <param name="buffer"></param>
        void ResAckChronicleInfos(ByteBuf buffer)
        {
            var proto = HotProtobufSerializer.Deserialize<AckChronicleInfos>(buffer);
            // The infos are stored before an argument-free event is raised, so listeners must read
            // them from the model.
            ActivityModel.Ins.SetChronicleInfos(proto);
            EventID.ACTIVITY_CHRONICLE_UPDATE.gameEventNotifyAll();
            Zero.Log.Zero1("收到编年史信息===>{0}条", proto.Infos.Count);
        }
        /// <summary>
        /// 请求神秘商店 保底
        /// </summary>
        public void ReqSecrectGuarantee()
        {
            // Carries no fields; the answer goes to the model through ResSecrectGuarantee.
            var pkg = new ReqSecrectGuarantee();
            NetUtil.Send(PBProtocol.ReqSecrectGuarantee , pkg);
        }

       
        /// <summary>
        /// 神秘商店 保底
        /// </summary>
        /// <param name="buffer"></param>
        void ResSecrectGuarantee(ByteBuf buffer)
        {
            Zero.Log.Zero1("--收到神秘保底返回--");
            // Stored in the model only; no event is raised here.
            var proto = HotProtobufSerializer.Deserialize<AckSecrectGuarantee>(buffer);
            ActivityModel.Ins.SetSecrectGuarantee(proto);
        }
        public void ReqSecrectGuaranteeReward()
        {
            // Carries no fields; the server decides which guarantee reward is due.
            var pkg = new ReqSecrectGuaranteeReward();
            NetUtil.Send(PBProtocol.ReqSecrectGuaranteeReward, pkg);
        }
        void ResAckAncientBlessingRecord(ByteBuf buffer)
        {
            // The record and lottery replies use separate event ids, so a listener on one does not
            // receive the other.
            var proto = HotProtobufSerializer.Deserialize<AckAncientBlessingRecord>(buffer);
            EventID.ACTIVITY_AncientBenediction_Record_UPDATE.gameEventNotifyAll(proto);
        }
        void ResAckAncientBlessingLottery(ByteBuf buffer)
        {
            // Forwards the draw result without a code check, so listeners must read any status
            // fields themselves.
            var proto = HotProtobufSerializer.Deserialize<AckAncientBlessingLottery>(buffer);
            EventID.ACTIVITY_AncientBenediction_UPDATE.gameEventNotifyAll(proto);
        }
        public void ReqAncientBlessingRecord()
        {
            // Neither blessing request carries fields; both answers are broadcast unchanged.
            var pkg = new ReqAncientBlessingRecord();
            NetUtil.Send(PBProtocol.ReqAncientBlessingRecord, pkg);
        }
        public void ReqAncientBlessingLottery()
        {
            var pkg = new ReqAncientBlessingLottery();
            NetUtil.Send(PBProtocol.ReqAncientBlessingLottery, pkg);
        }
        /// <summary>
        /// 请求宝石抽奖抽奖
        /// </summary>
        public void ReqGemLottery(bool isTen)
        {
            // isTen is copied into the IsTen field; the result goes to AckGemLottery.
            var pkg = new ReqGemLottery();
            pkg.IsTen = isTen;
            NetUtil.Send(PBProtocol.ReqGemLottery, pkg);
        }
        /// <summary>
        /// 请求宝石抽奖界面
        /// </summary>
        public void ReqGemMinerShopInfo()
        {
            // Carries no fields; the answer is handled by AckGemMinerShopInfo.
            var pkg = new ReqGemMinerShopInfo();
            NetUtil.Send(PBProtocol.ReqGemMinerShopInfo, pkg);
        }
        /// <summary>
        /// 兑换宝石抽奖商店内容
        /// </summary>
        public void ReqExchangeGemMiner(int configId,int num)
        {
            // configId and num are sent as given; the quantity is not checked here.
            var pkg = new ReqExchangeGemMiner();
            pkg.ConfigId = configId;
            pkg.Num = num;
            NetUtil.Send(PBProtocol.ReqExchangeGemMiner, pkg);
        }
        void AckGemLottery(ByteBuf buffer)
        {
            // Code 0 publishes on ACTIVITY_GEMDRAWDRAW_UPDATE and returns; any other code only
            // shows the error tip.
            var proto= HotProtobufSerializer.Deserialize<AckGemLottery>(buffer);
            if(proto.Code == 0)
            {
                EventID.ACTIVITY_GEMDRAWDRAW_UPDATE.gameEventNotifyAll(proto);
                return;
            }
            TipsMgr.Ins.ShowErrorTips(proto.Code);
        }
        void AckGemMinerShopInfo(ByteBuf buffer)
        {
            var proto = HotProtobufSerializer.Deserialize<AckGemMinerShopInfo>(buffer);
            // Checks the window by type rather than by name. An open shop window is refreshed by
            // event; otherwise the window is opened with the reply.
            if (Singleton<WindowManager>.Instance.IsOpenWindow<LimitActivityGemDrawDrawShopWindow>())
            {
                EventID.ACTIVITY_GEMSHOPWINDOW_UPDATE.gameEventNotifyAll(proto);
                return;
            }
            Singleton<WindowManager>.Instance.Open<LimitActivityGemDrawDrawShopWindow>(proto);
        }
        /// <summary>
        /// 请求七夕挑战任务列表
        /// </summary>
        public void ReqLoverRiverTask()
        {
            // Carries no fields; the task list comes back through ResAckLoverRiverTask.
            var pkg = new ReqLoverRiverTask();
            NetUtil.Send(PBProtocol.ReqLoverRiverTask, pkg);
            Zero.Log.Zero1("请求七夕挑战任务列表");
        }
        /// <summary>
        /// 收到七夕挑战任务列表
        /// </summary>
        /// <param name="buffer"></param>
        void ResAckLoverRiverTask(ByteBuf buffer)
        {
            // Logs the TaskInfo count, then broadcasts the whole reply.
            var proto = HotProtobufSerializer.Deserialize<AckLoverRiverTask>(buffer);
            Zero.Log.Zero1("收到七夕挑战任务列表result=" + proto.TaskInfo.Count);
            EventID.ACTIVITY_QIXITASK_UPDATE.gameEventNotifyAll(proto);
        }
        /// <summary>
        /// 请求七夕商店信息
        /// </summary>
        public void ReqLoverExchangeShopInfo()
        {
            // Carries no fields; the shop data is broadcast by ResAckLoverExchangeShopInfo.
            var pkg = new ReqLoverExchangeShopInfo();
            NetUtil.Send(PBProtocol.ReqLoverExchangeShopInfo, pkg);
            Zero.Log.Zero1("请求七夕商店信息");
        }
        /// <summary>
        /// 请求七夕商店兑换
        /// </summary>
        public void ReqExchangeLoverShop(int configId, int num)
        {
            // configId and num go through unchanged and are logged in every build.
            var pkg = new ReqExchangeLoverShop();
            pkg.ConfigId = configId;
            pkg.Num = num;
            NetUtil.Send(PBProtocol.ReqExchangeLoverShop, pkg);
            Zero.Log.Zero1("请求七夕商店兑换configId=" + configId + " num=" + num);
        }
        /// <summary>
        /// 收到七夕商店信息
        /// </summary>
        /// <param name="buffer"></param>
        void ResAckLoverExchangeShopInfo(ByteBuf buffer)
        {
            // Broadcast first, then the ShopInfo count is logged; nothing is stored.
            var proto = HotProtobufSerializer.Deserialize<AckLoverExchangeShopInfo>(buffer);
            EventID.ACTIVITY_QIXISHOP_UPDATE.gameEventNotifyAll(proto);
            Zero.Log.Zero1("收到七夕商店信息返回shop=" + proto.ShopInfo.Count);
        }

        /// <summary>
        /// 收到七夕购买盲盒
        /// </summary>
        /// <param name="buffer"></param>
        void ResAckLoverMysteryBox(ByteBuf buffer)
        {
            var proto = HotProtobufSerializer.Deserialize<AckLoverMysteryBox>(buffer);
            // A nonzero code shows the error tip and returns before the event and the log; success
            // publishes on ACTIVITY_BUYBOXGET_UPDATE.
            if (proto.Code != 0)
            {
                TipsMgr.Ins.ShowErrorTips(proto.Code);
                return;
            }
            EventID.ACTIVITY_BUYBOXGET_UPDATE.gameEventNotifyAll(proto);
            Zero.Log.Zero1("收到七夕购买盲盒返回");
        }

        /// <summary>
        /// 收到七夕盲盒合成奖励信息
        /// </summary>
        /// <param name="buffer"></param>
        void ResAckLoverBoxRewards(ByteBuf buffer)
        {
        }

        /// <summary>
        /// 请求七夕购买盲盒
        /// </summary>
        /// <param name="isTen"></param>
        public void ReqLoverMysteryBox(bool isTen)
        {
            // isTen is copied into IsTen; the result goes to ResAckLoverMysteryBox.
            var pkg = new ReqLoverMysteryBox();
            pkg.IsTen = isTen;
            NetUtil.Send(PBProtocol.ReqLoverMysteryBox, pkg);
            Zero.Log.Zero1("请求购买七夕盲盒isTen="+ isTen);
        }
        public void ReqPanicBuyingShop()
        {
            // Carries no fields; the shop comes back through ResAckPanicBuyingShop.
            var pkg = new ReqPanicBuyingShop();
            NetUtil.Send(PBProtocol.ReqPanicBuyingShop, pkg);
            Zero.Log.Zero1("请求竞价界面");
        }
        public void ReqPanicBuying(int id)
        {
            // The id argument is sent as ShelfId.
            var pkg = new ReqPanicBuying();
            pkg.ShelfId = id;
            NetUtil.Send(PBProtocol.ReqPanicBuying, pkg);
            Zero.Log.Zero1("购买请求=" + id);
        }
        void ResAckPanicBuyingShop(ByteBuf buffer)
        {
            // Forwards the shop data to listeners and logs; nothing is stored.
            var proto = HotProtobufSerializer.Deserialize<AckPanicBuyingShop>(buffer);
            EventID.ACTIVITY_PANNICBUYINGSHOP_UPDATE.gameEventNotifyAll(proto);
            Zero.Log.Zero1("返回竞价界面");
        }
        void ResAckNationalDayTask(ByteBuf buffer)
        {
            // Logs the TaskInfo count, then broadcasts the reply unchanged.
            var proto = HotProtobufSerializer.Deserialize<AckNationalDayTask>(buffer);
            Zero.Log.Zero1("收到国庆挑战任务列表result=" + proto.TaskInfo.Count);
            EventID.ACTIVITY_GUOQINGTASK_UPDATE.gameEventNotifyAll(proto);
        }
        void ResAckNationalDayShopInfo(ByteBuf buffer)
        {
            // Broadcast before the ShopInfo count is logged; nothing is stored.
            var proto = HotProtobufSerializer.Deserialize<AckNationalDayShopInfo>(buffer);
            EventID.ACTIVITY_GUOQINGSHOP_UPDATE.gameEventNotifyAll(proto);
            Zero.Log.Zero1("收到国庆商店信息返回shop=" + proto.ShopInfo.Count);
        }
        void ResAckNationalDayLottery(ByteBuf buffer)
        {
            var proto = HotProtobufSerializer.Deserialize<AckNationalDayLottery>(buffer);
            // A nonzero code shows the tip and returns before the log. On success, the log reports
            // the IndexList count after the event.
            if (proto.Code != 0)
            {
                TipsMgr.Ins.ShowErrorTips(proto.Code);
                return;
            }
            EventID.ACTIVITY_GUOQINGBUYBOXGET_UPDATE.gameEventNotifyAll(proto);
            Zero.Log.Zero1("收到国庆抽奖返回indexList=" + proto.IndexList.Count);
        }
        void ResAckNationalDayCompound(ByteBuf buffer)
        {
            var proto = HotProtobufSerializer.Deserialize<AckNationalDayCompound>(buffer);
            // Unlike the lottery handler, the closing log runs for both outcomes; only the event
            // depends on Code being zero.
            if (proto.Code != 0)
            {
                TipsMgr.Ins.ShowErrorTips(proto.Code);
            }
            else
            {
                EventID.ACTIVITY_COMPOUNTMANIANSUCCEED_UPDATE.gameEventNotifyAll(proto);
            }
            Zero.Log.Zero1("收到国庆合成机械马年返回");
        }
        /// <summary>
        /// 请求国庆商店信息
        /// </summary>
        public void ReqNationalDayShopInfo()
        {
            // Carries no fields; the answer is broadcast by ResAckNationalDayShopInfo.
            var pkg = new ReqNationalDayShopInfo();
            NetUtil.Send(PBProtocol.ReqNationalDayShopInfo, pkg);
            Zero.Log.Zero1("请求国庆商店信息");
        }
        /// <summary>
        /// 请求国庆挑战任务
        /// </summary>
        public void ReqNationalDayTask()
        {
            // Carries no fields; the answer is broadcast by ResAckNationalDayTask.
            var pkg = new ReqNationalDayTask();
            NetUtil.Send(PBProtocol.ReqNationalDayTask, pkg);
            Zero.Log.Zero1("请求国庆挑战界面");
        }
        /// <summary>
        /// 请求国庆商店兑换
        /// </summary>
        public void ReqNationalDayShop(int configId, int num)
        {
            // Same shape as ReqExchangeLoverShop, on the national-day protocol.
            var pkg = new ReqNationalDayShop();
            pkg.ConfigId = configId;
            pkg.Num = num;
            NetUtil.Send(PBProtocol.ReqNationalDayShop, pkg);
            Zero.Log.Zero1("请求国庆商店兑换configId=" + configId + " num=" + num);
        }
        /// <summary>
        /// 请求国庆挑战任务领取奖励
        /// </summary>
        public void ReqNationalDayGetReward(int configId)
        {
            // configId picks the task whose reward is claimed.
            var pkg = new ReqNationalDayGetReward();
            pkg.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqNationalDayGetReward, pkg);
            Zero.Log.Zero1("请求国庆挑战任务领取奖励configId=" + configId);
        }
        /// <summary>
        /// 请求国庆抽奖
        /// </summary>
        public void ReqNationalDayLottery(int times)
        {
            var pkg = new ReqNationalDayLottery();
            // times is copied into Times with no bounds check here.
            pkg.Times = times;
            NetUtil.Send(PBProtocol.ReqNationalDayLottery, pkg);
            Zero.Log.Zero1("请求国庆抽奖times=" + times);
        }
        /// <summary>
        /// 请求合成机械马年
        /// </summary>
        public void ReqNationalDayCompound(int configId, List<int> petIdList)
        {
            var pkg = new ReqNationalDayCompound();
            pkg.ConfigId = configId;
            // A null petIdList is accepted and leaves PetIdList empty; the log then reports
            // petlist=0. A list of three ids logs petlist=3.
            if(petIdList != null)
            {
                pkg.PetIdList.AddRange(petIdList);
            }
            NetUtil.Send(PBProtocol.ReqNationalDayCompound, pkg);
            Zero.Log.Zero1("请求合成机械马年configId=" + configId + " petlist=" + (petIdList != null ? petIdList.Count : 0));
        }
        /// <summary>
        /// 请求进入宠物检阅
        /// </summary>
        public void ReqEnterParade()
        {
            // Carries no fields; the result is handled by ResAckEnterParade.
            var pkg = new ReqEnterParade();
            NetUtil.Send(PBProtocol.ReqEnterParade, pkg);
            Zero.Log.Zero1("请求进入宠物检阅");
        }
        void ResAckEnterParade(ByteBuf buffer)
        {
            var proto = HotProtobufSerializer.Deserialize<AckEnterParade>(buffer);
            // Any nonzero code shows language tip 71277, whichever code it was. On success the
            // window opens with the reply if it is not already open, and
            // ACTIVITY_GUOQIN_ENTERPARADE is raised in both the newly opened and the already open
            // case.
            if (proto.Code != 0)
            {
                TipsMgr.Ins.ShowLanguageTips(71277);
            }
            else
            {
                if (!Singleton<WindowManager>.Instance.IsOpenWindow<GuoQingActivityWindow>())
                {
                    Singleton<WindowManager>.Instance.Open<GuoQingActivityWindow>(proto);
                }
                EventID.ACTIVITY_GUOQIN_ENTERPARADE.gameEventNotifyAll(proto);
            }
            Zero.Log.Zero1("收到进入宠物检阅");
        }
        void ResAckNationalRobot(ByteBuf buffer)
        {
            // Forwards the decoded reply on the parade robot event and logs; nothing is stored.
            var proto = HotProtobufSerializer.Deserialize<AckNationalRobot>(buffer);
            EventID.ACTIVITY_GUOQIN_PARADE_NATIONALROBOT.gameEventNotifyAll(proto);
            Zero.Log.Zero1("返回观礼人列表");
        }
        /// <summary>
        /// 请求退出阅兵
        /// </summary>
        public void ReqQuitParade()
        {
            // Carries no fields; the log runs after sending.
            var pkg = new ReqQuitParade();
            NetUtil.Send(PBProtocol.ReqQuitParade, pkg);
            Zero.Log.Zero1("请求退出阅兵");
        }
        void ResAckQuitParade(ByteBuf buffer)
        {
            var proto = HotProtobufSerializer.Deserialize<AckQuitParade>(buffer);
            Zero.Log.Zero1("返回退出阅兵");
        }
        /// <summary>
        /// 请求释放气球
        /// </summary>
        public void ReqReleaseBalloons()
        {
            // Carries no fields; the log runs after sending.
            var pkg = new ReqReleaseBalloons();
            NetUtil.Send(PBProtocol.ReqReleaseBalloons, pkg);
            Zero.Log.Zero1("请求释放气球");
        }
        void ResAckReleaseBalloons(ByteBuf buffer)
        {
            var proto = HotProtobufSerializer.Deserialize<AckReleaseBalloons>(buffer);
            Zero.Log.Zero1("返回释放气球");
        }
        /// <summary>
        /// 请求阅兵信息
        /// </summary>
        public void ReqParadeInfo(int id)
        {
            var pkg = new ReqParadeInfo();
            // The id parameter is sent as SerialNumber and also formatted into the {0} slot of the
            // log.
            pkg.SerialNumber = id;//阵型
            NetUtil.Send(PBProtocol.ReqParadeInfo, pkg);
            Zero.Log.Zero1("请求阅兵阵型信息{0}",id);
        }
        void ResAckParadeInfo(ByteBuf buffer)
        {
            // Forwards the formation info to listeners without storing it.
            var proto = HotProtobufSerializer.Deserialize<AckParadeInfo>(buffer);
            EventID.ACTIVITY_GUOQIN_PARADEINFO.gameEventNotifyAll(proto);
            Zero.Log.Zero1("返回阅兵阵型信息");
        }
        /// <summary>
        /// 请求阅兵时间信息
        /// </summary>
        public void ReqNationalParade()
        {
            // Carries no fields; the time info is broadcast by ResAckNationalParade.
            var pkg = new ReqNationalParade();
            NetUtil.Send(PBProtocol.ReqNationalParade, pkg);
            Zero.Log.Zero1("请求阅兵时间信息");
        }
        void ResAckNationalParade(ByteBuf buffer)
        {
            // Forwards the parade time data to listeners and logs; nothing is stored.
            var proto = HotProtobufSerializer.Deserialize<AckNationalParade>(buffer);
            EventID.ACTIVITY_GUOQIN_PARADETIME.gameEventNotifyAll(proto);
            Zero.Log.Zero1("返回请求阅兵时间信息");
        }
        void ResAckPrivilegeShopItemList(ByteBuf buffer)
        {
            // Not stored. The log reports both the item count and ShopType, so replies for
            // different shop types can be told apart in logs.
            var proto = HotProtobufSerializer.Deserialize<AckPrivilegeShopItemList>(buffer);
            EventID.PrivilegeShop_Update.gameEventNotifyAll(proto);
            Zero.Log.Zero1("收到特权商店返回ShopCount=" + proto.ShopItemList.Count +" type="+proto.ShopType);
        }
        public void ReqPrivilegeShopItemList(int type)
        {
            // type selects which privilege shop to fetch; it is logged in every build.
            var pkg = new ReqPrivilegeShopItemList();
            pkg.Type = type;
            NetUtil.Send(PBProtocol.ReqPrivilegeShopItemList, pkg);
            Zero.Log.Zero1("请求特权商店数据type=" + type);
        }
        public void ReqBuyPrivilegeShopItem(int shopType, int configId, int gird)
        {
            // The third argument is sent in the message's Gird field, alongside shop type and
            // config id.
            var pkg = new ReqBuyPrivilegeShopItem();
            pkg.ShopType = shopType;
            pkg.ConfigId = configId;
            pkg.Gird = gird;
            NetUtil.Send(PBProtocol.ReqBuyPrivilegeShopItem, pkg);
            Zero.Log.Zero1("请求特权商店购买shopType=" + shopType + " configId=" + configId + " gird=" + gird);
        }
        public void ReqRefreshPrivilegeShop(int shopType)
        {
            // shopType selects which shop to refresh; the new contents arrive as a shop item list
            // reply.
            var pkg = new ReqRefreshPrivilegeShop();
            pkg.ShopType = shopType;
            NetUtil.Send(PBProtocol.ReqRefreshPrivilegeShop, pkg);
            Zero.Log.Zero1("请求刷新特权商店shopType=" + shopType);
        }
        /// <summary>
        /// 推特，抖音分享领取奖励状态
        /// </summary>
        public void ReqTikTokRewardState()
        {
            // Carries no fields; the answer is stored in the model by ResAckTikTokRewardState.
            var pkg = new ReqTikTokRewardState();
            NetUtil.Send(PBProtocol.ReqTikTokRewardState, pkg);
        }
        void ResAckTikTokRewardState(ByteBuf buffer)
        {
            // Stored in the model only; no event is raised here.
            var proto = HotProtobufSerializer.Deserialize<AckTikTokRewardState>(buffer);
            ActivityModel.Ins.SetTikTokReward(proto);
            Zero.Log.Zero1("返回领奖状态");
        }
        public void ReqTikTokReward(int id,int status)
        {
            // id goes into ConfigId and status into Status, both unchanged.
            var pkg = new ReqTikTokReward();
            pkg.ConfigId = id;
            pkg.Status = status;
            NetUtil.Send(PBProtocol.ReqTikTokReward, pkg);
            Zero.Log.Zero1("请求领奖状态id="+id +" status="+ status);
        }
        public void ResAckNeedPopUp(ByteBuf buffer)
        {
            // The decoded message is not consulted. The preview window opens only if the model
            // currently holds CarefullySelectWarMakes or CarefullySelectShop; otherwise the prompt
            // has no effect.
            var info = HotProtobufSerializer.Deserialize<AckNeedPopUp>(buffer);
            if (ActivityModel.Ins.HasActivity(ActivityType.CarefullySelectWarMakes) || ActivityModel.Ins.HasActivity(ActivityType.CarefullySelectShop))
            {
                Singleton<WindowManager>.Instance.Open<CarefullySelectShopPreviewWindow>();
            }
        }
        /// <summary>
        /// 请求绝版首充信息
        /// </summary>
        public void ReqFirstCharge(int id)
        {
            // id is sent as ConfigId and logged in every build.
            var pkg = new ReqFirstCharge();
            pkg.ConfigId = id;
            NetUtil.Send(PBProtocol.ReqFirstCharge, pkg);
            Zero.Log.Zero1("请求绝版首充领奖状态id=" + id);
        }
        /// <summary>
        /// 绝版首充信息
        /// </summary>
        public void ResAckFirstChargeState(ByteBuf buffer)
        {
            // Logs on arrival, before any data is applied.
            var proto = HotProtobufSerializer.Deserialize<AckFirstChargeState>(buffer);
            Zero.Log.Zero1("返回绝版首充信息");
            // Each FirstChargeInfos entry goes to the model in list order.
            for(int i = 0; i < proto.FirstChargeInfos.Count; ++i) { 
                ActivityModel.Ins.SetFirstChargeInfo(proto.FirstChargeInfos[i]);
            }
            // Both events are raised without arguments once the loop ends. An empty list still
            // raises both, with model data unchanged.
            EventID.UpdateFirstChargeState.gameEventNotifyAll();
            EventID.AllRewardsClaimed.gameEventNotifyAll();
        }
        /// <summary>
        /// 请求绝版首充状态
        /// </summary>
        public void ReqFirstChargePage()
        {
            // Carries no fields; the state comes back through ResAckFirstChargeState.
            var pkg = new ReqFirstChargePage();
            NetUtil.Send(PBProtocol.ReqFirstChargePage, pkg);
            Zero.Log.Zero1("请求绝版首充状态");
        }
        /// <summary>
        /// 机械特典活动
        /// </summary>
        public void ReqMechanicalBonusInfo()
        {
            // Carries no fields; the answer is broadcast by ResAckMechanicalBonusInfo.
            var pkg = new ReqMechanicalBonusInfo();
            NetUtil.Send(PBProtocol.ReqMechanicalBonusInfo, pkg);
            Zero.Log.Zero1("请求机械特典信息");
        }
        void ResAckMechanicalBonusInfo(ByteBuf buffer)
        {
            // Logs, then forwards the decoded reply without storing it.
            var proto = HotProtobufSerializer.Deserialize<AckMechanicalBonusInfo>(buffer);
            Zero.Log.Zero1("返回机械特典信息");
            EventID.ACTIVITY_MECHANICALBONUS_INFO_UPDATE.gameEventNotifyAll(proto);
        }
        public void ReqMechanicalBonusClaimDay(int configId)
        {
            // The daily and extra claims differ only in protocol; each sends configId unchanged.
            var pkg = new ReqMechanicalBonusClaimDay();
            pkg.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqMechanicalBonusClaimDay, pkg);
            Zero.Log.Zero1("请求领取机械特典每日奖励 configId=" + configId);
        }
        public void ReqMechanicalBonusClaimExtra(int configId)
        {
            var pkg = new ReqMechanicalBonusClaimExtra();
            pkg.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqMechanicalBonusClaimExtra, pkg);
            Zero.Log.Zero1("请求领取机械特典额外奖励 configId=" + configId);
        }

        public void ReqLimitGift()
        {
            // Carries no fields; the data comes back through ResAckLimitGift.
            var pkg = new ReqLimitGift();
            NetUtil.Send(PBProtocol.ReqLimitGift, pkg);
            Zero.Log.Zero1("请求限时礼包数据");
        }

        public void ResAckLimitGift(ByteBuf buffer)
        {
            // Rebuilds both limit-gift collections from scratch. Clearing the list and the
            // dictionary first means gifts absent from this reply disappear. Each gift is passed
            // to SetLimitedTimeGiftNewData with its index in the reply.
            var proto = HotProtobufSerializer.Deserialize<AckLimitGift>(buffer);
            ActivityModel.Ins.List_PBLimitGiftInfo.Clear();
            ActivityModel.Ins.Dic_PBLimitGiftInfo.Clear();
            for (int i = 0; i < proto.GiftInfo.Count; ++i)
            {
                ActivityModel.Ins.SetLimitedTimeGiftNewData(proto.GiftInfo[i],i);
                
            
            }

            // The dictionary is then rebuilt from whatever List_PBLimitGiftInfo holds, keyed by
            // GiftId. If two entries share an id, the later one wins: for GiftIds [4, 9, 4] the
            // dictionary has two keys, and key 4 points at the third entry. The ContainsKey branch
            // stops Add from throwing on duplicates.
            for (int i = 0; i < ActivityModel.Ins.List_PBLimitGiftInfo.Count; ++i)
            {
                int id = ActivityModel.Ins.List_PBLimitGiftInfo[i].GiftId;
                if (ActivityModel.Ins.Dic_PBLimitGiftInfo.ContainsKey(id))
                {
                    ActivityModel.Ins.Dic_PBLimitGiftInfo[id] = ActivityModel.Ins.List_PBLimitGiftInfo[i];
                }
                else
                {
                    ActivityModel.Ins.Dic_PBLimitGiftInfo.Add(id, ActivityModel.Ins.List_PBLimitGiftInfo[i]);
                }
            }

            // The logged count is the number of distinct GiftIds, which can be smaller than the
            // number of gifts in the reply.
            Zero.Log.Zero1($"返回限时礼包数据________   {ActivityModel.Ins.Dic_PBLimitGiftInfo.Count}");

            // IsTrigger opens LimitedTimeGiftNewWindow before raising ResAckLimitGift with true.
            // Otherwise only the event fires, with false, and no window opens.
            if (proto.IsTrigger) {

                Singleton<WindowManager>.Instance.Open<LimitedTimeGiftNewWindow>();
                EventID.ResAckLimitGift.gameEventNotifyAll(true);
               
            }
            else
            {
                EventID.ResAckLimitGift.gameEventNotifyAll(false);
            }

        }

        public void ReqGetLimitGiftReward(int id)
        {
            // The id parameter is sent as ConfigId.
            var pkg = new ReqGetLimitGiftReward();
            pkg.ConfigId = id;
            NetUtil.Send(PBProtocol.ReqGetLimitGiftReward, pkg);
            Zero.Log.Zero1("请求领取限时礼包奖励");
        }

        public void ResAckGetLimitGiftReward(ByteBuf buffer)
        {
            // Applies the returned gift through UpdateLimitedGiftData, leaving the list to that
            // call. The dictionary is then cleared and rebuilt from the list exactly as in
            // ResAckLimitGift, so ids no longer in the list are dropped.
            var proto = HotProtobufSerializer.Deserialize<AckGetLimitGiftReward>(buffer);
            ActivityModel.Ins.UpdateLimitedGiftData(proto.GiftInfo);
            ActivityModel.Ins.Dic_PBLimitGiftInfo.Clear();

            for (int i = 0; i < ActivityModel.Ins.List_PBLimitGiftInfo.Count; ++i)
            {
                int id = ActivityModel.Ins.List_PBLimitGiftInfo[i].GiftId;
                if (ActivityModel.Ins.Dic_PBLimitGiftInfo.ContainsKey(id))
                {
                    ActivityModel.Ins.Dic_PBLimitGiftInfo[id] = ActivityModel.Ins.List_PBLimitGiftInfo[i];
                }
                else
                {
                    ActivityModel.Ins.Dic_PBLimitGiftInfo.Add(id, ActivityModel.Ins.List_PBLimitGiftInfo[i]);
                }
            }
            // Always raised with false, so this reply never opens the gift window.
            EventID.ResAckLimitGift.gameEventNotifyAll(false);

        }



    }
}
