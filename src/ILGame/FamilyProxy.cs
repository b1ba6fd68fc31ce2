/*
 * Carries the family feature's network traffic on the game TCP connection: public Req methods
 * build a protobuf message from their arguments and send it, and private handlers registered in
 * Init decode the server's replies and pushes. Two send styles coexist: most earlier requests
 * serialize with a literal numeric code and call TcpNetworkMgr directly, while the boss,
 * elite-monster and auction requests call NetUtil.Send with a PBProtocol value. Decoded messages
 * end up in one or more of three places: the FamilyMoedl singleton, an EventID notification for
 * views, or WindowManager opening and closing windows. Several handlers write the model before
 * raising the event, so listeners read fresh state. Init and Destroy must list the same codes.
 */
using System;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// Declares no fields, so every piece of state it changes lives in the singletons it calls
    /// (FamilyMoedl, DungeonModel, WindowManager, TipsMgr, ProxyMgr), and no data is carried inside
    /// the proxy between messages.
    /// </summary>
    public class FamilyProxy : BaseProxy
    {
        /// <summary>
        /// Registers 33 handlers, each keyed by the code the server replies or pushes on, not by
        /// the request code: asking with 3101 is answered on 3102, and 4501 on 4502. Destroy
        /// removes by code alone, so each new Add here needs a matching Remove there with the same
        /// connection type and number.
        /// </summary>
        public override void Init()
        {
            Add(TcpType.TcpGame, 3102, ResAckAllFamilyList);
            Add(TcpType.TcpGame, 3106, ResAckMyFamilyInfo);
            Add(TcpType.TcpGame, 3108, ResAckApplyJoinList);
            Add(TcpType.TcpGame, 3112, ResAckFamilyEvent);
            Add(TcpType.TcpGame, 3120, ResAckFamilyCheckIn);
            Add(TcpType.TcpGame, 3122, ResAckFamilyShopItemList);
            Add(TcpType.TcpGame, 3126, ResAckFamilyWarSignUpInfo);
            Add(TcpType.TcpGame, 3130, ResAckFamilyWarFightInfo);
            Add(TcpType.TcpGame, 3131, ResAckFamilyWarHamletList);
            Add(TcpType.TcpGame, 3136, ResAckInvitationJoinFamily);
            Add(TcpType.TcpGame, 3139, ResAckFamilyHamletOccupy);
            Add(TcpType.TcpGame, 4104, AckFamilyBossInfo);
            Add(TcpType.TcpGame, 4117, AckFamilyBossBuffInfo);
            Add(TcpType.TcpGame, 4112, AckFamilyBossMyAuction);
            Add(TcpType.TcpGame, 4110, AckFamilyBossAuctionInfo);
            Add(TcpType.TcpGame, 4102, AckFamilyBossStatus);
            Add(TcpType.TcpGame, 4108, AckFamilyAuctionStatus);
            Add(TcpType.TcpGame, 4120, AckFamilyBossHurt);
            Add(TcpType.TcpGame, 4121, AckFamilyBossBattleEnd);
            Add(TcpType.TcpGame, 3151, ResAckFamilyEliteMonsterPanel);
            Add(TcpType.TcpGame, 3152, ResAckFamilyEliteMonsterBattleResult);
            Add(TcpType.TcpGame, 3154, ResAckFamilyEliteMonsterVote);
            Add(TcpType.TcpGame, 3156, ResAckFamilyEliteMonsterJump);
            Add(TcpType.TcpGame, 3162, AckFamilyEliteMonsterAuctionEnter);
            Add(TcpType.TcpGame, 3164, AckFamilyEliteMonsterAuctionUpdate);
            Add(TcpType.TcpGame, 3165, AckFamilyEliteMonsterAuctionDropAllocatePanel);           
            Add(TcpType.TcpGame, 3171, AckFamilyEliteMonsterAuctioningDropBid);
            Add(TcpType.TcpGame, 3172, AckFamilyEliteMonsterAuctioningDropStateChange);
            Add(TcpType.TcpGame, 3173, AckFamilyEliteMonsterAuctionNpcTalk);
            Add(TcpType.TcpGame, 4502, ResAckFamilyGuardianPanel);
            Add(TcpType.TcpGame, 4504, ResAckFamilyGuardianMeditate);
            Add(TcpType.TcpGame, 4506, ResAckFamilyGuardianPerfect);
            Add(TcpType.TcpGame, 4508, ResAckFamilyGuardianBreakthrough);
        }

        /// <summary>
        /// Unregisters exactly the 33 codes Init adds, in nearly the same order; only the code is
        /// passed, so the handler method plays no part in removal.
        /// </summary>
        public override void Destroy()
        {
            Remove(TcpType.TcpGame, 3102);
            Remove(TcpType.TcpGame, 3106);
            Remove(TcpType.TcpGame, 3108);
            Remove(TcpType.TcpGame, 3112);
            Remove(TcpType.TcpGame, 3120);
            Remove(TcpType.TcpGame, 3122);
            Remove(TcpType.TcpGame, 3126);
            Remove(TcpType.TcpGame, 3130);
            Remove(TcpType.TcpGame, 3131);
            Remove(TcpType.TcpGame, 3136);
            Remove(TcpType.TcpGame, 3139);
            Remove(TcpType.TcpGame, 4104);
            Remove(TcpType.TcpGame, 4117);
            Remove(TcpType.TcpGame, 4112);
            Remove(TcpType.TcpGame, 4110);
            Remove(TcpType.TcpGame, 4102);
            Remove(TcpType.TcpGame, 4108);
            Remove(TcpType.TcpGame, 4120);
            Remove(TcpType.TcpGame, 4121);
            Remove(TcpType.TcpGame, 3151);
            Remove(TcpType.TcpGame, 3152);
            Remove(TcpType.TcpGame, 3154);
            Remove(TcpType.TcpGame, 3156);

            Remove(TcpType.TcpGame, 3162);
            Remove(TcpType.TcpGame, 3164);
            Remove(TcpType.TcpGame, 3165);
            Remove(TcpType.TcpGame, 3171);
            Remove(TcpType.TcpGame, 3172);
            Remove(TcpType.TcpGame, 3173);
            Remove(TcpType.TcpGame, 4502);
            Remove(TcpType.TcpGame, 4504);
            Remove(TcpType.TcpGame, 4506);
            Remove(TcpType.TcpGame, 4508);
        }

        //请求查看所有家族列表 3101
        public void ReqAllFamilyList()
        {
            ReqAllFamilyList data = new ReqAllFamilyList();
            // The true argument is passed unchanged by every request in this class that serializes
            // with a literal code. The number must be the server's code for this message type;
            // nothing ties it to the message class, so a wrong literal still compiles.
            ByteBuf buff = ProtobufSerializer.Serialize(3101, true, data);
            UnityEngine.Debug.Log("请求查看所有家族列表");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到所有家族列表 3102
        void ResAckAllFamilyList(ByteBuf byteBuf)
        {
            AckAllFamilyList data = HotProtobufSerializer.Deserialize<AckAllFamilyList>(byteBuf);
            Debug.Log("收到所有家族列表");
            // A null Infos leaves every window as it is. An empty but non-null list still closes
            // FamilyWindow and opens the join window.
            if (data.Infos != null)
            {
                // FamilyWindow is closed first so the member view and the join list are not both
                // open; the whole decoded message becomes the join window's open argument.
                if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(FamilyWindow)))
                {
                    Singleton<WindowManager>.Instance.Close<FamilyWindow>();
                }
                Singleton<WindowManager>.Instance.Open<JoinTheFamilyWindow>(data);
            }
        }

        //请求我的家族信息 3105
        public void ReqMyFamilyInfo()
        {
            ReqMyFamilyInfo data = new ReqMyFamilyInfo();
            ByteBuf buff = ProtobufSerializer.Serialize(3105, true, data);
            UnityEngine.Debug.Log("请求我的家族信息");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到我的家族信息 3106
        void ResAckMyFamilyInfo(ByteBuf byteBuf)
        {
            AckMyFamilyInfo data = HotProtobufSerializer.Deserialize<AckMyFamilyInfo>(byteBuf);
            Debug.Log("收到我的家族信息返回");
            // The model receives the message before any window decision, and also when Info is
            // null.
            HotSingleton<FamilyMoedl>.Ins.updateFamilyData(data);
            // Receiving the player's own family info closes the join-list window, the reverse of
            // ResAckAllFamilyList closing FamilyWindow.
            if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(JoinTheFamilyWindow)))
            {
                Singleton<WindowManager>.Instance.Close<JoinTheFamilyWindow>();
            }
            // When FamilyWindow is already open, this block does nothing and the window is left to
            // the model update above. Otherwise a non-null Info opens it. Example: a player
            // without a family and with no FamilyWindow open gets Info == null and takes the else
            // branch.
            if (!Singleton<WindowManager>.Instance.IsOpenWindow(nameof(FamilyWindow)))
            {
                if (data.Info != null)
                {
                    Singleton<WindowManager>.Instance.Open<FamilyWindow>();
                }
                else
                {
                    Singleton<WindowManager>.Instance.Close<FamilyWindow>();   
                }
            }
        }

        //请求创建家族 3104
        public void ReqCreateFamily(string familyName,int guard,string purpose)
        {
            ReqCreateFamily data = new ReqCreateFamily();
            // All three values are copied into the message unchecked; an empty name or purpose is
            // sent as is.
            data.FamilyName = familyName;
            data.Guard = guard;
            data.Purpose = purpose;
            ByteBuf buff = ProtobufSerializer.Serialize(3104, true, data);
            // With string concatenation, a null familyName or purpose prints as empty text rather
            // than throwing.
            UnityEngine.Debug.Log("请求创建家族familyName=" + familyName + " Guard =" + guard + " purpose=" + purpose);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求加入家族 3103
        public void ReqApplyJoinFamily(int familyId, string reason)
        {
            ReqApplyJoinFamily data = new ReqApplyJoinFamily();
            // familyId picks the target family, and reason is the free text sent with the
            // application.
            data.FamilyId = familyId;
            data.Reason = reason;
            ByteBuf buff = ProtobufSerializer.Serialize(3103, true, data);
            UnityEngine.Debug.Log("请求加入家族FamilyId=" + familyId + " Reason =" + reason);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求退出家族 3107
        public void ReqQuitFamily()
        {
            ReqQuitFamily data = new ReqQuitFamily();
            ByteBuf buff = ProtobufSerializer.Serialize(3107, true, data);
            UnityEngine.Debug.Log("请求退出家族");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求下发申请列表 3109
        public void ReqApplyJoinList()
        {
            ReqApplyJoinList data = new ReqApplyJoinList();
            ByteBuf buff = ProtobufSerializer.Serialize(3109, true, data);
            UnityEngine.Debug.Log("请求下发申请列表");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到常规申请列表 3108
        void ResAckApplyJoinList(ByteBuf byteBuf)
        {
            AckApplyJoinList data = HotProtobufSerializer.Deserialize<AckApplyJoinList>(byteBuf);            
            // The list is not stored in FamilyMoedl. Views receive it only as the event payload.
            EventID.Family_ApplyJoinList_Update.gameEventNotifyAll(data);
            Debug.Log("收到申请列表");
        }

        //请求接受成员 3118
        public void ReqFamilyAcceptJoin(int playerId)
        {
            ReqFamilyAcceptJoin data = new ReqFamilyAcceptJoin();
            // The accept request names a single applicant; each applicant needs its own call.
            data.PlayerId = playerId;
            ByteBuf buff = ProtobufSerializer.Serialize(3118, true, data);
            UnityEngine.Debug.Log("请求接受成员playerId=" + playerId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求清空申请列表 3110
        public void ReqClearApplyJoinList()
        {
            ReqClearApplyJoinList data = new ReqClearApplyJoinList();
            ByteBuf buff = ProtobufSerializer.Serialize(3110, true, data);
            UnityEngine.Debug.Log("请求清空申请列表");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //是否自动接收队员 3111
        public void ReqAutoJoin(int op)
        {
            ReqAutoJoin data = new ReqAutoJoin();
            // op is sent unchanged; nothing here restricts its range.
            data.Op = op;
            ByteBuf buff = ProtobufSerializer.Serialize(3111, true, data);
            UnityEngine.Debug.Log("设置是否自动接收队员op=" + op);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求下发家族事迹 3124
        public void ReqFamilyEvent()
        {
            ReqFamilyEvent data = new ReqFamilyEvent();
            ByteBuf buff = ProtobufSerializer.Serialize(3124, true, data);
            UnityEngine.Debug.Log("请求下发家族事迹");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到家族事迹 3112
        void ResAckFamilyEvent(ByteBuf byteBuf)
        {
            AckFamilyEvent data = HotProtobufSerializer.Deserialize<AckFamilyEvent>(byteBuf);
            // The events list goes only into the model. No window is opened or event raised here,
            // so a view shows it only by reading FamilyMoedl.
            HotSingleton<FamilyMoedl>.Ins.setFamilyEventList(data);
            Debug.Log("收到家族事迹回调");
        }

        //请求修改名字或者宗旨 3113
        public void ReqModifyFamilyString(int type, string value,int useDiamond = 0)
        {
            ReqModifyFamilyString data = new ReqModifyFamilyString();
            data.Type = type;
            data.Value = value;
            // useDiamond defaults to 0 when callers omit it. Unlike type and value, it is left out
            // of the log line.
            data.UseDiamond = useDiamond;
            ByteBuf buff = ProtobufSerializer.Serialize(3113, true, data);
            UnityEngine.Debug.Log("请求修改家族名字或者宗旨type=" + type + " value=" + value);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求修改家族精灵 3114
        public void ReqModifyFamilySpirit(int configId)
        {
            ReqModifyFamilySpirit data = new ReqModifyFamilySpirit();
            // Only the config id travels; any validation of it happens after sending.
            data.ConfigId = configId;
            ByteBuf buff = ProtobufSerializer.Serialize(3114, true, data);
            UnityEngine.Debug.Log("请求修改家族精灵configId=" + configId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求修改或卸下家族守护 3115
        public void ReqModifyFamilyGuard(int configId)
        {
            ReqModifyFamilyGuard data = new ReqModifyFamilyGuard();
            // One message and code serve both changing and removing the guard; which one happens
            // depends only on the configId the caller passes.
            data.ConfigId = configId;
            ByteBuf buff = ProtobufSerializer.Serialize(3115, true, data);
            UnityEngine.Debug.Log("请求修改或卸下家族守护configId=" + configId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        // 请求任命家族职位3116
        public void ReqAppointFamilyPosition(int playerId, int configId)
        {
            ReqAppointFamilyPosition data = new ReqAppointFamilyPosition();
            // Both ids are required: playerId picks the member and configId the position.
            data.PlayerId = playerId;
            data.ConfigId = configId;
            ByteBuf buff = ProtobufSerializer.Serialize(3116, true, data);
            UnityEngine.Debug.Log("请求任命家族职位configId=" + configId + " playerId=" + playerId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //踢人 3117
        public void ReqKickFamilyMember(int playerId)
        {
            ReqKickFamilyMember data = new ReqKickFamilyMember();
            // Only the target player id is sent.
            data.PlayerId = playerId;
            ByteBuf buff = ProtobufSerializer.Serialize(3117, true, data);
            UnityEngine.Debug.Log("请求踢人playerId=" + playerId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求家族签到 3119
        public void ReqFamilyCheckIn()
        {
            ReqFamilyCheckIn data = new ReqFamilyCheckIn();
            ByteBuf buff = ProtobufSerializer.Serialize(3119, true, data);
            UnityEngine.Debug.Log("请求家族签到");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到家族签到 3120
        void ResAckFamilyCheckIn(ByteBuf byteBuf)
        {
            AckFamilyCheckIn data = HotProtobufSerializer.Deserialize<AckFamilyCheckIn>(byteBuf);
            // The model is updated before the status is logged; no window is touched here.
            HotSingleton<FamilyMoedl>.Ins.updateFamilyCheckInState(data);
            Debug.Log("收到家族签到回调state= " + data.Status);
        }

        //请求家族购买商品 3121
        public void ReqBuyFamilyShopItem(int configId, int count)
        {
            ReqBuyFamilyShopItem data = new ReqBuyFamilyShopItem();
            data.ConfigId = configId;
            // count is sent unchanged; zero or negative values are not filtered before sending.
            data.Count = count;
            ByteBuf buff = ProtobufSerializer.Serialize(3121, true, data);
            UnityEngine.Debug.Log("请求家族购买商品configId=" + configId + "count = " + count);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求下发家族商店列表 3123
        public void ReqFamilyShopItemList()
        {
            ReqFamilyShopItemList data = new ReqFamilyShopItemList();
            ByteBuf buff = ProtobufSerializer.Serialize(3123, true, data);
            UnityEngine.Debug.Log("请求下发家族商店列表");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到家族商店列表返回 3122
        void ResAckFamilyShopItemList(ByteBuf byteBuf)
        {
            AckFamilyShopItemList data = HotProtobufSerializer.Deserialize<AckFamilyShopItemList>(byteBuf);
            // The first list to arrive opens the mall with the message as its argument; while the
            // mall is open, later lists only refresh it through the event.
            if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(FamilyMallWindow)))
            {
                EventID.Family_FamilyShopItemList_Update.gameEventNotifyAll(data);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<FamilyMallWindow>(data);
            }
            Debug.Log("收到家族商店列表");
        }

        //请求邀请入族 3135
        public void ReqInvitationJoinFamily(int targetId)
        {
            ReqInvitationJoinFamily data = new ReqInvitationJoinFamily();
            data.TargetId = targetId;
            ByteBuf buff = ProtobufSerializer.Serialize(3135, true, data);
            UnityEngine.Debug.Log("邀请入族targetId=" + targetId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //邀请入族消息 3136
        void ResAckInvitationJoinFamily(ByteBuf byteBuf)
        {
            // The decoded message is kept in a local that the confirm lambda below captures, so
            // its ids are still available when the player confirms later.
            AckInvitationJoinFamily ackInvitationJoinFamilyInfo = HotProtobufSerializer.Deserialize<AckInvitationJoinFamily>(byteBuf);
            Debug.Log("收到邀请入族消息");
            // Only the confirm callback sends anything; the next callback slot is null.
            // InviteeName and FamilyName are passed as the text arguments for the notice.
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(116005, () =>
            {
                // Accepting sends 3137 with the Invitee and FamilyId copied straight from the
                // invitation.
                ReqAgreeInvitation(ackInvitationJoinFamilyInfo.Invitee, ackInvitationJoinFamilyInfo.FamilyId);
            }, null, ackInvitationJoinFamilyInfo.InviteeName, ackInvitationJoinFamilyInfo.FamilyName);

        }

        //同意邀请入族请求 3137
        void ReqAgreeInvitation(int invitee, int familyId)
        {
            // Private and reached only through the confirm callback in ResAckInvitationJoinFamily,
            // so accepting an invitation always starts from a received 3136 push.
            ReqAgreeInvitation data = new ReqAgreeInvitation();
            data.Invitee = invitee;
            data.FamilyId = familyId;
            ByteBuf buff = ProtobufSerializer.Serialize(3137, true, data);
            UnityEngine.Debug.Log("同意邀请入族invitee=" + invitee + " familyId=" + familyId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求下发家族战报名信息 3125
        public void ReqFamilyWarSignUpInfo()
        {
            ReqFamilyWarSignUpInfo data = new ReqFamilyWarSignUpInfo();
            ByteBuf buff = ProtobufSerializer.Serialize(3125, true, data);
            UnityEngine.Debug.Log("请求下发家族战报名信息");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到家族战报名信息返回 3126
        void ResAckFamilyWarSignUpInfo(ByteBuf byteBuf)
        {
            AckFamilyWarSignUpInfo data = HotProtobufSerializer.Deserialize<AckFamilyWarSignUpInfo>(byteBuf);
            // Either window counts as open. If only FamilyWarWindow is open, the info goes out by
            // event and the bidding window is not opened on top of it.
            if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(FamilyQualificationBiddingWindow)) || Singleton<WindowManager>.Instance.IsOpenWindow(nameof(FamilyWarWindow)))
            {
                EventID.Family_WarSignUpInfo_Update.gameEventNotifyAll(data);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<FamilyQualificationBiddingWindow>(data);
            }
            UnityEngine.Debug.Log("收到家族战报名信息");
        }

        //请求报名家族战 3127
        public void ReqFamilyWarSignUp(int configId, int price)
        {
            ReqFamilyWarSignUp data = new ReqFamilyWarSignUp();
            // configId and price are sent as given; the bid amount is not compared with anything
            // before sending.
            data.ConfigId = configId;
            data.Price = price;
            ByteBuf buff = ProtobufSerializer.Serialize(3127, true, data);
            UnityEngine.Debug.Log("请求报名家族战configId=" + configId + " price=" + price);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到家族战战斗信息 3130
        void ResAckFamilyWarFightInfo(ByteBuf byteBuf)
        {
            AckFamilyWarFightInfo data = HotProtobufSerializer.Deserialize<AckFamilyWarFightInfo>(byteBuf);
            // Fight info only updates the model; no window or event is touched here.
            HotSingleton<FamilyMoedl>.Ins.updateFamilyWarBattleData(data);
            UnityEngine.Debug.Log("收到家族战战斗信息");
        }

        //请求家族庄园信息 3132
        public void ReqFamilyWarHamletList()
        {
            ReqFamilyWarHamletList data = new ReqFamilyWarHamletList();
            ByteBuf buff = ProtobufSerializer.Serialize(3132, true, data);
            UnityEngine.Debug.Log("请求家族庄园信息");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到家族战庄园列表返回 3131
        void ResAckFamilyWarHamletList(ByteBuf byteBuf)
        {
            AckFamilyWarHamletList data = HotProtobufSerializer.Deserialize<AckFamilyWarHamletList>(byteBuf);
            // The message only opens the manor window. If it is already open, this handler neither
            // refreshes it nor stores the data.
            if (!Singleton<WindowManager>.Instance.IsOpenWindow(nameof(FamilyEntryManorWindow)))
            {
                Singleton<WindowManager>.Instance.Open<FamilyEntryManorWindow>(data);
            }
            
            UnityEngine.Debug.Log("收到家族庄园列表");
        }

        //进入家族庄园请求 3133
        public void ReqEnterFamilyWarHamlet(int configId)
        {
            ReqEnterFamilyWarHamlet data = new ReqEnterFamilyWarHamlet();
            // configId selects which manor to enter.
            data.ConfigId = configId;
            ByteBuf buff = ProtobufSerializer.Serialize(3133, true, data);
            UnityEngine.Debug.Log("请求进入家族庄园configId=" + configId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }
        
        //家族战中邀请对战请求 3134
        public void ReqPvpForFamilyWar(int configId, int targetId, int serverId)
        {
            ReqPvpForFamilyWar data = new ReqPvpForFamilyWar();
            // serverId travels as TargetServerId next to TargetId, so a target on another server
            // is addressed by both ids. The log line leaves out the server id.
            data.ConfigId = configId;
            data.TargetId = targetId;
            data.TargetServerId = serverId;
            ByteBuf buff = ProtobufSerializer.Serialize(3134, true, data);
            UnityEngine.Debug.Log("家族战中邀请对战configId=" + configId + " targetId=" + targetId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //请求家族庄园占领 3138
        public void ReqFamilyHamletOccupy()
        {
            // The occupy request carries no fields; the server decides the target.
            ReqFamilyHamletOccupy data = new ReqFamilyHamletOccupy();
            ByteBuf buff = ProtobufSerializer.Serialize(3138, true, data);
            UnityEngine.Debug.Log("请求家族庄园占领");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //收到家族庄园占领 3139
        void ResAckFamilyHamletOccupy(ByteBuf byteBuf)
        {
            AckFamilyHamletOccupy data = HotProtobufSerializer.Deserialize<AckFamilyHamletOccupy>(byteBuf);
            // Occupy state goes only into the model through setFamilyManorOccupyDataList.
            HotSingleton<FamilyMoedl>.Ins.setFamilyManorOccupyDataList(data);
            UnityEngine.Debug.Log("收到家族庄园占领状态");
        }

        //请求退出家族战 3140
        public void ReqFamilyWarLeave()
        {
            ReqFamilyWarLeave data = new ReqFamilyWarLeave();
            // No handler in Init is keyed to a reply for this request.
            ByteBuf buff = ProtobufSerializer.Serialize(3140, true, data);
            UnityEngine.Debug.Log("请求退出家族战");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }
        
        //家族boss界面HP信息
        public void ReqFamilyBossInfo()
        {
            ReqFamilyBossInfo data = new ReqFamilyBossInfo();
            // From here on, most requests pass a PBProtocol value to NetUtil.Send instead of
            // serializing with a literal code. Many of these, this one included, write no log
            // line.
            NetUtil.Send(PBProtocol.ReqFamilyBossInfo, data);
        }

        void AckFamilyBossInfo(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyBossInfo>(buffer);
            // Boss HP info is not stored. It reaches views only as the Family_Boss_Update payload.
            EventID.Family_Boss_Update.gameEventNotifyAll(data);
        }


        //家族boss界面加成信息
        public void ReqFamilyBossBuffInfo()
        {
            ReqFamilyBossBuffInfo data = new ReqFamilyBossBuffInfo();
            NetUtil.Send(PBProtocol.ReqFamilyBossBuffInfo, data);
        }

        void AckFamilyBossBuffInfo(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyBossBuffInfo>(buffer);
            // The buff info is forwarded as the event payload without being stored.
            EventID.Family_BossBUFF_Update.gameEventNotifyAll(data);
        }

        //家族boss界面加成购买
        public void ReqFamilyBossBuyBuff(int type, int configId)
        {
            ReqFamilyBossBuyBuff data = new ReqFamilyBossBuyBuff();
            // type and configId together choose the buff to buy.
            data.Type = type;
            data.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqFamilyBossBuyBuff, data);
        }

        //家族boss按钮状态
        public void ReqFamilyBossStatus()
        {
            ReqFamilyBossStatus data = new ReqFamilyBossStatus();
            NetUtil.Send(PBProtocol.ReqFamilyBossStatus, data);
        }

        void AckFamilyBossStatus(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyBossStatus>(buffer);
            // Only the Status field is kept and no event is raised, so views see it only by
            // reading familyBossStatus.
            HotSingleton<FamilyMoedl>.Ins.familyBossStatus = data.Status;
        }


        //家族boss进入请求
        public void ReqFamilyBossBattle(int bossId)
        {
            ReqFamilyBossBattle data = new ReqFamilyBossBattle();
            // The boss id is sent in the message's Bid field.
            data.Bid = bossId;
            NetUtil.Send(PBProtocol.ReqFamilyBossBattle, data);
        }

        void AckFamilyBossHurt(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyBossHurt>(buffer);
            // The hurt message is wrapped in DungeonData tagged DungeonType.FamilyBoss, so the
            // shared battle dungeon window and Dungeon_BattleInfo_Update listeners can tell this
            // payload from other dungeon types.
            var dungeonData = new DungeonData();
            dungeonData.m_type = DungeonType.FamilyBoss;
            dungeonData.m_data = data;
            // The first hurt update opens the battle window with the wrapper; later ones refresh
            // it through the event.
            if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(BattleDungeonInfoWindow)))
            {
                EventID.Dungeon_BattleInfo_Update.gameEventNotifyAll(dungeonData);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<BattleDungeonInfoWindow>(dungeonData);
            }
        }

        void AckFamilyBossBattleEnd(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyBossBattleEnd>(buffer);
            // FamilyBossWindow opens only when the battle info window is closed, and the decoded
            // end message is not passed on. Example: if an earlier hurt update opened
            // BattleDungeonInfoWindow and it is still open, this message changes nothing visible
            // here.
            if (!Singleton<WindowManager>.Instance.IsOpenWindow(nameof(BattleDungeonInfoWindow)))
            {
                Singleton<WindowManager>.Instance.Open<FamilyBossWindow>();
            }
        }
        
        void ResAckFamilyEliteMonsterPanel(ByteBuf buffer)
        {
            AckFamilyEliteMonsterPanel data = HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterPanel>(buffer);
            // The elite monster panel goes out under the Family_BossState_Update event and is not
            // stored.
            EventID.Family_BossState_Update.gameEventNotifyAll(data);
            Debug.LogFormat("收到家族boss信息返回");
        }
        void ResAckFamilyEliteMonsterJump(ByteBuf buffer)
        {
            AckFamilyEliteMonsterJump data = HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterJump>(buffer);

            // Nothing is shown unless the message names a monster and its RefreshLocation resolves
            // to a config entry; otherwise only the log line runs.
            if (data.MonsterInfo != null)
            {
                var mapVO = HotSingleton<ConfigFamilyEliteMonsterRefreshMgr>.Ins.getVO(data.MonsterInfo.RefreshLocation);
                if (mapVO != null)
                {
                    // The prompt's text argument is the map name for mapVO.mapId. The confirm
                    // lambda captures mapVO, so the move later uses the same config entry.
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180063, () =>
                    {
                        // When IsMemberAndFollow is true, the player gets a language tip and the
                        // move is skipped.
                        if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow())
                        {
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520323);
                            return;
                        }
                        // AutoMove takes the map id, RefreshCoordinate[0] and [1] as the target
                        // point, and teleportCoordinate; RefreshCoordinate must hold at least two
                        // entries.
                        if (mapVO != null)
                            HotSingleton<GameSceneMgr>.Ins.AutoMove(mapVO.mapId, mapVO.RefreshCoordinate[0],
                                mapVO.RefreshCoordinate[1], mapVO.teleportCoordinate);
                    }, null, HotSingleton<ConfigSceneMgr>.Ins.getMapName(mapVO.mapId));
                }
            }
            
            Debug.LogFormat("收到家族BOSS开始弹窗");
            
        }
        void ResAckFamilyEliteMonsterBattleResult(ByteBuf buffer)
        {
            AckFamilyEliteMonsterBattleResult data =
                HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterBattleResult>(buffer);
            Debug.LogFormat("收到家族boss每场战斗结果返回");
            // The result window opens for every result message, with no check for an open
            // instance.
            Singleton<WindowManager>.Instance.Open<FamilyBossNewOverWindow>(data);
        }

        void ResAckFamilyEliteMonsterVote(ByteBuf buffer)
        {
            AckFamilyEliteMonsterVote data = HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterVote>(buffer);
            // Branches on the number of vote entries. With more than one, voteState is set and the
            // team vote window opens, or is refreshed by event if already open. With exactly one,
            // a RewardState of 0 puts a confirm prompt before the NPC request; any other value
            // sends ReqNpcBarbaric at once. With zero entries, it is sent at once. Example: one
            // entry with RewardState 1 sends ReqNpcBarbaric(NpcId, false) immediately.
            if (data.Infos.Count>1)
            {
                // voteState is set only in this branch; nothing in this class clears it.
                HotSingleton<DungeonModel>.Ins.voteState = true;
                if (Singleton<WindowManager>.Instance.IsOpenWindow<FamilyBossTeamAgreetipsWindow>())
                {
                    EventID.FamilyBoss_TeamAck_Update.gameEventNotifyAll(data);
                }
                else
                {
                    Singleton<WindowManager>.Instance.Open<FamilyBossTeamAgreetipsWindow>(data);
                }
                
            }           
            else if(data.Infos.Count==1)
            {
                if (data.Infos[0].RewardState ==0)
                {
                    // Only a confirm callback is given, so the NPC request goes out only if the
                    // player confirms.
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180064, ()=>
                    {                        
                        HotSingleton<ProxyMgr>.Ins.npcProxy.ReqNpcBarbaric(data.NpcId, false);

                    });
                }
                else {
                    HotSingleton<ProxyMgr>.Ins.npcProxy.ReqNpcBarbaric(data.NpcId, false);
                }
            }
            else{
                HotSingleton<ProxyMgr>.Ins.npcProxy.ReqNpcBarbaric(data.NpcId, false);
            }
                 
            Debug.LogFormat("收到家族boss每场战斗结果返回");
        }

        //请求家族BOSS信息
        public void ReqFamilyEliteMonsterPanel()
        {
            ReqFamilyEliteMonsterPanel data = new ReqFamilyEliteMonsterPanel();
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterPanel, data);
            Debug.LogFormat("请求家族BOSS信息");
        }


        //请求挑战家族boss
        public void ReqFamilyEliteMonsterVote(int npcId)
        {
            ReqFamilyEliteMonsterVote data = new ReqFamilyEliteMonsterVote();
            // The npc id picks which elite monster to challenge. The reply arrives on 3154 and is
            // handled by ResAckFamilyEliteMonsterVote.
            data.NpcId = npcId;
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterVote, data);
            Debug.LogFormat("请求挑战家族boss="+npcId);
        }

        //请求家族boss投票
        public void ReqFamilyEliteMonsterChoiceVote(int npcId,int state)
        {
            ReqFamilyEliteMonsterChoiceVote data = new ReqFamilyEliteMonsterChoiceVote();
            data.NpcId = npcId;
            // state carries the player's choice for the vote on npcId and is sent unchanged.
            data.State = state;
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterChoiceVote, data);
            Debug.LogFormat("请求家族boss投票="+npcId+" state="+state);
        }
        
        //请求家族boss召唤
        public void ReqFamilyEliteMonsterSummon()
        {
            ReqFamilyEliteMonsterSummon data = new ReqFamilyEliteMonsterSummon();
            // The summon request carries no fields.
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterSummon, data);
            Debug.LogFormat("请求家族boss召唤");
        }

        //开始拍卖
        public void ReqFamilyEliteMonsterAuctionLaunch()
        {
            ReqFamilyEliteMonsterAuctionLaunch data = new ReqFamilyEliteMonsterAuctionLaunch();
            // Launching the auction sends an empty message.
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterAuctionLaunch, data);
        }

        //家族boss拍卖信息
        public void ReqFamilyBossAuctionInfo()
        {
            ReqFamilyBossAuctionInfo data = new ReqFamilyBossAuctionInfo();
            NetUtil.Send(PBProtocol.ReqFamilyBossAuctionInfo, data);
        }

        void AckFamilyBossAuctionInfo(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyBossAuctionInfo>(buffer);
            // Auction info goes only to listeners as the event payload.
            EventID.Family_Auction_Update.gameEventNotifyAll(data);
        }

        //家族boss我的拍卖信息
        public void ReqFamilyBossMyAuction()
        {
            ReqFamilyBossMyAuction data = new ReqFamilyBossMyAuction();
            NetUtil.Send(PBProtocol.ReqFamilyBossMyAuction, data);
        }

        void AckFamilyBossMyAuction(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyBossMyAuction>(buffer);
            // The player's own auction data is likewise only forwarded as an event.
            EventID.Family_MyAuction_Update.gameEventNotifyAll(data);
        }

        //家族boss竞价
        public void ReqFamilyBossBidding(int id, int num)
        {
            ReqFamilyBossBidding data = new ReqFamilyBossBidding();
            // id picks the auction entry and num is the bid amount, both sent unchanged.
            data.Id = id;
            data.Num = num;
            NetUtil.Send(PBProtocol.ReqFamilyBossBidding, data);
        }

        //竞拍时间倒计时
        public void ReqFamilyBossEndTime(int id,int bidderId)
        {
            ReqFamilyBossEndTime data = new ReqFamilyBossEndTime();
            // bidderId travels with the entry id, so the request names both the item and the
            // bidder.
            data.Id = id;
            data.BidderId = bidderId;
            NetUtil.Send(PBProtocol.ReqFamilyBossEndTime, data);
        }

        //出价竞拍请求家族boss状态
        public void ReqFamilyAuctionStatus()
        {
            ReqFamilyAuctionStatus data = new ReqFamilyAuctionStatus();
            NetUtil.Send(PBProtocol.ReqFamilyAuctionStatus, data);
        }

        // 出价竞拍请求家族boss状态
        void AckFamilyAuctionStatus(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyAuctionStatus>(buffer);
            // The whole message is stored before the status check, so listeners of
            // Family_AuctionState_Update and later readers of familyBossAuctionStatus see the same
            // value.
            HotSingleton<FamilyMoedl>.Ins.familyBossAuctionStatus = data;
            // A Status of 2 closes both auction windows if they are open; other values leave the
            // windows alone. The event below fires in every case, after any closing.
            if (data.Status == 2)  
            {
                if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(FamilyAuctionWindow)))
                {
                    Singleton<WindowManager>.Instance.Close<FamilyAuctionWindow>();
                }
                if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(FamilyAucitonItemWindow)))
                {
                    Singleton<WindowManager>.Instance.Close<FamilyAucitonItemWindow>();
                }
            }        
            EventID.Family_AuctionState_Update.gameEventNotifyAll(data);
        }

        //分配物品等待
        public void ReqFamilyEliteMonsterAuctionDropAllocateConfirm()
        {
            ReqFamilyEliteMonsterAuctionDropAllocateConfirm data = new ReqFamilyEliteMonsterAuctionDropAllocateConfirm();
            // Confirmation carries no fields.
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterAuctionDropAllocateConfirm, data);
            Debug.LogFormat("请求分配确认");
        }
        
        //家族boss拍卖会请求
        public void ReqFamilyEliteMonsterAuctionEnter()
        {
            ReqFamilyEliteMonsterAuctionEnter data = new ReqFamilyEliteMonsterAuctionEnter();
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterAuctionEnter, data);
            Debug.LogFormat("请求进入家族boss拍卖会");
        }
        //家族boss拍卖会返回3162
        void AckFamilyEliteMonsterAuctionEnter(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterAuctionEnter>(buffer);
            // Entry data goes to FamilyMoedl.AuctionEnter, which takes over the rest of the
            // handling.
            HotSingleton<FamilyMoedl>.Ins.AuctionEnter(data);
            Debug.LogFormat("返回进入家族boss拍卖会");
        }
        
        //家族拍卖会请求
        public void ReqFamilyEliteMonsterAuctionExit()
        {
            ReqFamilyEliteMonsterAuctionExit data = new ReqFamilyEliteMonsterAuctionExit();
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterAuctionExit, data);
            Debug.LogFormat("请求退出家族boss拍卖会");
        }
        //家族boss拍卖会更新3164
        void AckFamilyEliteMonsterAuctionUpdate(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterAuctionUpdate>(buffer);
            // Each update goes through FamilyMoedl.AuctionUpdate and raises no event here.
            HotSingleton<FamilyMoedl>.Ins.AuctionUpdate(data);
            Debug.LogFormat("更新家族boss拍卖会信息");
        }
        
        //竞价拍卖物品出价
        public void ReqFamilyEliteMonsterBiddingDropBid(int index,int price)
        {
            ReqFamilyEliteMonsterBiddingDropBid data = new ReqFamilyEliteMonsterBiddingDropBid();
            // The parameters arrive as (index, price) but are assigned price first: Bid takes
            // price and DropIndex takes index. The log prints them in the same price-first order,
            // so swapping the arguments at a call site would bid the index.
            data.Bid = price;
            data.DropIndex = index;
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterBiddingDropBid, data);
            Debug.LogFormat("请求竞价物品出价：bid={0},index={1}",price,index);
        }
        //拍卖物品出价
        public void ReqFamilyEliteMonsterAuctioningDropBid(int index,int price)
        {
            // Same field mapping as the bidding variant above, but a separate message type sent
            // under its own protocol value; the two are not interchangeable.
            ReqFamilyEliteMonsterAuctioningDropBid data = new ReqFamilyEliteMonsterAuctioningDropBid();
            data.Bid = price;
            data.DropIndex = index;
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterAuctioningDropBid, data);
            Debug.LogFormat("请求拍卖物品出价：bid={0},index={1}",price,index);
        }
        //分配物品请求
        public void ReqFamilyEliteMonsterAuctionDropAllocate(int dropId,int index,int type)
        {
            ReqFamilyEliteMonsterAuctionDropAllocate data = new ReqFamilyEliteMonsterAuctionDropAllocate();
            // index becomes DropIndex and type becomes ToPool; those two fields are the only ones
            // filled.
            data.DropIndex = index;
            data.ToPool = type;
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterAuctionDropAllocate, data);
            Debug.LogFormat("请求分配物品到：index={0},ToPool={1}",index,type);
        }

        //请求分配面板
        public void ReqFamilyEliteMonsterAuctionDropAllocatePanel()
        {
            ReqFamilyEliteMonsterAuctionDropAllocatePanel data = new ReqFamilyEliteMonsterAuctionDropAllocatePanel();
            NetUtil.Send(PBProtocol.ReqFamilyEliteMonsterAuctionDropAllocatePanel, data);
            Debug.LogFormat("请求进入分配界面");
        }
        //返回分配面板物品
        void AckFamilyEliteMonsterAuctionDropAllocatePanel(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterAuctionDropAllocatePanel>(buffer);
            // Allocation panel data is handed to FamilyMoedl.AllocateReward.
            HotSingleton<FamilyMoedl>.Ins.AllocateReward(data);
            Debug.LogFormat("返回家族boss掉落物品分配");
        }
        //拍卖中物品有人出价
        void AckFamilyEliteMonsterAuctioningDropBid(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterAuctioningDropBid>(buffer);
            // Bid pushes are only forwarded by event and not stored.
            EventID.FamilyBoss_AuctionPrice_Update.gameEventNotifyAll(data);
            Debug.LogFormat("家族boss拍卖会拍卖物品 有人出价");
        }
        //物品状态变化
        void AckFamilyEliteMonsterAuctioningDropStateChange(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterAuctioningDropStateChange>(buffer);
            // State-change pushes go out under a separate event from price updates, so views
            // subscribe to each on its own.
            EventID.FamilyBoss_AuctionState_Update.gameEventNotifyAll(data);
            Debug.LogFormat("返回家族boss拍卖会拍卖物品 状态切换推送");
        }
        //拍卖会喊话
        void AckFamilyEliteMonsterAuctionNpcTalk(ByteBuf buffer)
        {
            var data = HotProtobufSerializer.Deserialize<AckFamilyEliteMonsterAuctionNpcTalk>(buffer);
            // NPC talk is forwarded by event only.
            EventID.FamilyBoss_Talk_Update.gameEventNotifyAll(data);
            Debug.LogFormat("返回家族boss拍卖会npc喊话");
        }
        //家族守护页面
        public void ReqFamilyGuardianPanel()
        {
            ReqFamilyGuardianPanel data = new ReqFamilyGuardianPanel();
            // The guardian requests go back to literal codes with TcpNetworkMgr: 4501, 4503, 4505
            // and 4507, with replies on 4502 to 4508 as registered in Init.
            ByteBuf buff = ProtobufSerializer.Serialize(4501, true, data);
            UnityEngine.Debug.Log("请求家族守护页面");
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //家族守护参悟
        public void ReqFamilyGuardianMeditate(int configId,int attrId,bool perfect)
        {
            ReqFamilyGuardianMeditate data = new ReqFamilyGuardianMeditate();
            data.ConfigId = configId;
            data.AttrId = attrId;
            // perfect is a bool here, whereas ReqFamilyGuardianPerfect below sends a separate
            // request with a level.
            data.Perfect = perfect;
            ByteBuf buff = ProtobufSerializer.Serialize(4503, true, data);
            UnityEngine.Debug.Log("请求家族守护参悟configid="+configId+" attrId="+attrId+" perfect="+perfect);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //家族守护补全
        public void ReqFamilyGuardianPerfect(int configId,int attrId,int level)
        {
            ReqFamilyGuardianPerfect data = new ReqFamilyGuardianPerfect();
            data.ConfigId = configId;
            data.AttrId =attrId;
            // level is sent with configId and attrId and is not range-checked here.
            data.Level = level;
            ByteBuf buff = ProtobufSerializer.Serialize(4505, true, data);
            UnityEngine.Debug.Log("请求家族守护补全configid="+configId+" attrId="+attrId+" level="+level);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //家族守护突破
        public void ReqFamilyGuardianBreakthrough(int configId)
        {
            ReqFamilyGuardianBreakthrough data = new ReqFamilyGuardianBreakthrough();
            // Breakthrough needs only the guardian config id.
            data.ConfigId = configId;
            ByteBuf buff = ProtobufSerializer.Serialize(4507, true, data);
            UnityEngine.Debug.Log("请求家族守护突破configid="+configId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
        }

        //返回家族守护页面
        void ResAckFamilyGuardianPanel(ByteBuf byteBuf)
        {
            AckFamilyGuardianPanel data = HotProtobufSerializer.Deserialize<AckFamilyGuardianPanel>(byteBuf);
            // The panel reply replaces guard data through updateFamilyGuardData and raises no
            // event.
            HotSingleton<FamilyMoedl>.Ins.updateFamilyGuardData(data);
            Debug.Log("收到家族守护页面返回");
        }

        //返回家族守护参悟
        void ResAckFamilyGuardianMeditate(ByteBuf byteBuf)
        {
            AckFamilyGuardianMeditate data = HotProtobufSerializer.Deserialize<AckFamilyGuardianMeditate>(byteBuf);
            // Meditate, perfect and breakthrough replies each pass only their Component to the
            // same model method, then raise their own event with no payload. The model is updated
            // first, so listeners that read FamilyMoedl see the new component.
            HotSingleton<FamilyMoedl>.Ins.updateFamilyGuardianBreakthrough(data.Component);
            EventID.FamilyGuard_Comprehend_Update.gameEventNotifyAll();
            Debug.Log("收到家族守护参悟返回");
        }

        //返回家族守护补全
        void ResAckFamilyGuardianPerfect(ByteBuf byteBuf)
        {
            AckFamilyGuardianPerfect data = HotProtobufSerializer.Deserialize<AckFamilyGuardianPerfect>(byteBuf);
            // The same model update as meditate; only the event raised differs.
            HotSingleton<FamilyMoedl>.Ins.updateFamilyGuardianBreakthrough(data.Component);
            EventID.FamilyGuard_Complement_Update.gameEventNotifyAll();
            Debug.Log("收到家族守护补全返回");
        }

        //返回家族守护突破
        void ResAckFamilyGuardianBreakthrough(ByteBuf byteBuf)
        {
            AckFamilyGuardianBreakthrough data = HotProtobufSerializer.Deserialize<AckFamilyGuardianBreakthrough>(byteBuf);
            // Same pattern again; the Break event tells views the breakthrough result is in the
            // model.
            HotSingleton<FamilyMoedl>.Ins.updateFamilyGuardianBreakthrough(data.Component);
            EventID.FamilyGuard_Break_Update.gameEventNotifyAll();
            Debug.Log("收到家族守护突破返回");
        }
    }
}
