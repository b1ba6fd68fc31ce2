/*
 * Client-side message layer for several dungeon modes. It turns caller requests into protobuf
 * messages sent over the game TCP channel, and it turns server replies into model updates,
 * broadcast events, windows or error tips. Init binds each reply protocol id to a private handler
 * and Destroy unbinds the same ids, so the two lists must stay in step. Every handler first
 * deserializes the ByteBuf into the matching Ack type, except onAckImpactFail. Page replies are
 * stored in DungeonModel or PetTestModel before an event is raised, so listeners read fresh state.
 * The brave realm vote flow shares voteState and a timer in DungeonModel between the vote and
 * battle handlers, and pet trial battle results depend on the info cached by the earlier info
 * reply.
 */
using System;
using Zero;
using BrinoVex;
using UnityEngine;
using HiSocket.Common;
using ProtoVO;
namespace ILGame
{
    public class DungeonProxy : BaseProxy
    {
        /// <summary>
        /// Registers one handler per reply id on the game TCP connection. Any id added here needs a
        /// matching Remove in Destroy, or its handler stays bound after the proxy is torn down.
        /// </summary>
        public override void Init()
        {
            //精灵塔
            Add(TcpType.TcpGame, (int)PBProtocol.AckElfTowerPage, onAckElfTowerPage);
            Add(TcpType.TcpGame, (int)PBProtocol.AckElfTowerRank, onAckElfTowerRank);
            Add(TcpType.TcpGame, (int)PBProtocol.AckElfTowerHurt, onAckElfTowerHurt);
            Add(TcpType.TcpGame, (int)PBProtocol.AckEvaluation, onAckEvaluation);

            //勇者界 
            Add(TcpType.TcpGame, (int)PBProtocol.AckBraveRealmPage, onAckBraveRealmPage);
            Add(TcpType.TcpGame, (int)PBProtocol.AckBraveRealmBattle, onAckBraveRealmBattle);
            Add(TcpType.TcpGame, (int)PBProtocol.AckBraveRealmVote, onAckBraveRealmVote);
            
            // 训练场
            Add(TcpType.TcpGame, (int)PBProtocol.AckPracticeCopyPage, onAckPracticeCopyPage);
	    
	        Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFortInfo, onAckImpactFortInfo);
            Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFortBattle, onAckImpactFortBattle);
            Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFortLayer, onAckImpactFortLayer);
            Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFortUseSpar, onAckImpactFortUseSpar);
            Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFortBuff, onAckImpactFortBuff);
            Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFortTotem, onAckImpactFortTotem);
            Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFortQuit, onAckImpactFortQuit);
            Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFail, onAckImpactFail);
	        Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFortFirst, onAckImpactFortFirst);
            Add(TcpType.TcpGame, (int)PBProtocol.AckImpactFortOneKey, onAckImpactFortOneKey);
            
            //宠物试炼
            Add(TcpType.TcpGame, (int)PBProtocol.AckPetTestInfo, AckPetTestInfo);
            Add(TcpType.TcpGame, (int)PBProtocol.AckPetTestCommon, AckPetTestCommon);
            Add(TcpType.TcpGame, (int)PBProtocol.AckPetTestView, AckPetTestView);
            Add(TcpType.TcpGame, (int)PBProtocol.AckPetTestState, AckPetTestState);
            Add(TcpType.TcpGame, (int)PBProtocol.AckPetTestBattleEnd, AckPetTestBattleEnd);
        }
        
        /// <summary>
        /// Unbinds the ids registered in Init. Removal is keyed by channel and protocol id only, so
        /// the handler delegate is not passed here.
        /// </summary>
        public override void Destroy()
        {
            //精灵塔
            Remove(TcpType.TcpGame, (int)PBProtocol.AckElfTowerPage);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckElfTowerRank);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckElfTowerHurt);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckEvaluation);

            //勇者界 
            Remove(TcpType.TcpGame, (int)PBProtocol.AckBraveRealmPage);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckBraveRealmBattle);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckBraveRealmVote);
            
            // 训练场
	        Remove(TcpType.TcpGame, (int)PBProtocol.AckPracticeCopyPage);
	        
	        Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFortInfo);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFortBattle);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFortLayer);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFortUseSpar);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFortBuff);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFortTotem);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFortQuit);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFail);
	        Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFortFirst);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckImpactFortOneKey);
            
            //宠物试炼
            Remove(TcpType.TcpGame, (int)PBProtocol.AckPetTestInfo);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckPetTestCommon);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckPetTestView);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckPetTestState);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckPetTestBattleEnd);
        }

        /// <summary>
        /// Sends an empty request; the reply is handled by onAckElfTowerPage.
        /// </summary>
        public void ReqElfTowerPage()
        {
            ReqElfTowerPage data = new ReqElfTowerPage();
            NetUtil.Send(PBProtocol.ReqElfTowerPage, data);
        }
        
        //挑战
        public void ReqElfTowerBattle(int diff=1)
        {
            ReqElfTowerBattle data = new ReqElfTowerBattle();
            // The difficulty is sent in the Mode field, so a caller that passes nothing sends mode
            // 1.
            data.Mode = diff;
            NetUtil.Send(PBProtocol.ReqElfTowerBattle, data);
        }

        public void ReqElfTowerRank()
        {
            ReqElfTowerRank data = new ReqElfTowerRank();
            NetUtil.Send(PBProtocol.ReqElfTowerRank, data);
        }
        
        private void onAckElfTowerPage(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckElfTowerPage>(buffer);
            // The page is stored in DungeonModel before the notify, so listeners of the
            // argument-less tower update event read the new data from the model.
            HotSingleton<DungeonModel>.Ins.SetTowerData(msg);
            EventID.Dungeon_Tower_Update.gameEventNotifyAll();
        }

        private void onAckElfTowerHurt(ByteBuf buffer)
        {
            
			var msg = HotProtobufSerializer.Deserialize<AckElfTowerHurt>(buffer);
			// The raw reply is wrapped and tagged DungeonType.Tower so that the shared battle info
			// window can tell which dungeon the payload belongs to.
			DungeonData data = new DungeonData();
			data.m_type = DungeonType.Tower;
			data.m_data = msg;
            //UI显示和战斗相同确认包
            if(Singleton<WindowManager>.Instance.IsOpenWindow("BattleDungeonInfoWindow"))
			{				
				EventID.Dungeon_BattleInfo_Update.gameEventNotifyAll(data);			
			}
			else
			{
				Singleton<WindowManager>.Instance.Open<BattleDungeonInfoWindow>(data);			
			}
		}

        private void onAckEvaluation(ByteBuf buffer)
        {
             var msg = HotProtobufSerializer.Deserialize<AckEvaluation>(buffer);
			 // Uses the same open-or-refresh choice as the hurt reply, but this handler always
			 // tags the result as DungeonType.Tower.
			 if(Singleton<WindowManager>.Instance.IsOpenWindow("BattleDungeonResultWindow"))
			 {				
				EventID.Dungeon_BattleResult_Show.gameEventNotifyAll(DungeonType.Tower,msg);			
			 }
			else
			{
				Singleton<WindowManager>.Instance.Open<BattleDungeonResultWindow>(DungeonType.Tower,msg);			
			}
			
        }

        private void onAckElfTowerRank(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckElfTowerRank>(buffer);
            // Rank data is not stored in the model. It reaches listeners only as the event
            // argument, so only views subscribed at that moment receive it.
            EventID.Dungeon_TowerRank_Update.gameEventNotifyAll(msg);
        }


        public void ReqBraveRealmPage()
        {
            ReqBraveRealmPage data = new ReqBraveRealmPage();
            NetUtil.Send(PBProtocol.ReqBraveRealmPage, data);
        }

        public void ReqBraveRealmBattle(int npcId)
        {
            ReqBraveRealmBattle data = new ReqBraveRealmBattle();
            // The npc id is sent in the ConfigId field.
            data.ConfigId = npcId;
            NetUtil.Send(PBProtocol.ReqBraveRealmBattle, data);
        }

        public void ReqBraveRealmVote(int configId)
        {
            ReqBraveRealmVote data = new ReqBraveRealmVote();
            data.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqBraveRealmVote, data);
        }
        
        public void ReqBraveRealmChoiceVote(int state,int configId)
        {
            // Both state and configId are passed through as given, without any check.
            ReqBraveRealmChoiceVote data = new ReqBraveRealmChoiceVote();
            data.ConfigId = configId;
            data.State = state;
            NetUtil.Send(PBProtocol.ReqBraveRealmChoiceVote, data);
        }

        private void onAckBraveRealmPage(ByteBuf buffer)
        {
            AckBraveRealmPage data = HotProtobufSerializer.Deserialize<AckBraveRealmPage>(buffer);
            // As with the tower page, the data goes into DungeonModel first and the update event
            // carries no argument.
            HotSingleton<DungeonModel>.Ins.SetBraveLandData(data);
            EventID.Dungeon_BraveLand_Update.gameEventNotifyAll();
        }

        private void onAckBraveRealmBattle(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckBraveRealmBattle>(buffer);

            //发起者在发起战斗后 应关闭界面
            if(HotSingleton<DungeonModel>.Ins.voteState){
                if(Singleton<WindowManager>.Instance.IsOpenWindow("DungenonTeamAgreetipsWindow"))
                    Singleton<WindowManager>.Instance.Close("DungenonTeamAgreetipsWindow");
                }
            // The vote timer is stopped on every battle reply, whether or not a vote was running
            // and whatever the code is.
            HotSingleton<DungeonModel>.Ins.StopTimer();
            // A non-zero code is shown as an error tip; a zero code needs nothing further here.
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
            
        }
        
        private void onAckBraveRealmVote(ByteBuf obj)
        {
            // The whole reply is kept in the model so the vote window can read it.
            AckBraveRealmVote msg=HotProtobufSerializer.Deserialize<AckBraveRealmVote>(obj);
            //设置勇者界挑战数据
            HotSingleton<DungeonModel>.Ins.AckBraveRealmVoteData = msg;

            //投票时间
             HotSingleton<DungeonModel>.Ins.voteTime=(int)msg.LastVoteTime;
             // Both the countdown and its start value are set from LastVoteTime cast to int, so
             // the countdown restarts from the value the server sent.
             HotSingleton<DungeonModel>.Ins.voteStartTime=(int)msg.LastVoteTime;

             // Listeners are notified before the battle check, so the vote data is refreshed even
             // when the window below is not opened.
             EventID.Dungeon_BraveVote_Update.gameEventNotifyAll();
             // During a battle the handler stops here. No timer starts, no view config is
             // selected, voteState keeps its old value and no window opens.
             if(HotSingleton<SettingModel>.Ins.returnIsBattle())return;
             HotSingleton<DungeonModel>.Ins.VoteTimer();
             // Looks up the view config for the voted ConfigId and keeps it as the current
             // selection for the vote window.
             HotSingleton<DungeonModel>.Ins.SelectBraveLandViewVo= HotSingleton<ConfigBraveLandViewMgr>.Ins.getVO(msg.ConfigId);
            // Setting this flag is what later lets onAckBraveRealmBattle close the window opened
            // on the next line.
            HotSingleton<DungeonModel>.Ins.voteState=true;
            Singleton<WindowManager>.Instance.Open<DungenonTeamAgreetipsWindow>();
        }
	
	//训练场
        public void ReqPracticeCopyPage()
        {
            // Sends an empty request; the reply is handled by onAckPracticeCopyPage.
            ReqPracticeCopyPage data = new ReqPracticeCopyPage();
            NetUtil.Send(PBProtocol.ReqPracticeCopyPage, data);
        }

        /// <summary>
        /// 请求挑战
        /// </summary>
        public void ReqPracticeCopyBattle(int copyId)
        {
            ReqPracticeCopyBattle data = new ReqPracticeCopyBattle();
            data.CopyId = copyId;
            NetUtil.Send(PBProtocol.ReqPracticeCopyBattle, data);
        }

        /// <summary>
        /// 请求恢复体力药剂
        /// </summary>
        public void ReqPracticeCopyProp()
        {
            ReqPracticeCopyProp data = new ReqPracticeCopyProp();
            NetUtil.Send(PBProtocol.ReqPracticeCopyProp, data);
        }

        /// <summary>
        /// 接受挑战副本（训练场）信息
        /// </summary>
        private void onAckPracticeCopyPage(ByteBuf buffer)
        {
             var msg = HotProtobufSerializer.Deserialize<AckPracticeCopyPage>(buffer);

             // Unlike the tower and brave realm pages, this page is not stored in DungeonModel. It
             // reaches listeners only as the event argument.
             EventID.Dungeon_PractiveCopy_Update.gameEventNotifyAll(msg);
   
        }
        
        
        
        //冲击要塞副本
        public void ReqImpactFortInfo()
        {
            ReqImpactFortInfo data = new ReqImpactFortInfo();
            Zero.Log.Zero1("请求冲击要塞副本信息");
            // The reply is handled by onAckImpactFortInfo, which stores it in DungeonModel.
            NetUtil.Send(PBProtocol.ReqImpactFortInfo, data);
        }

        //请求一键爬塔
        public void ReqImpactFortOneKey()
        {
            ReqImpactFortOneKey data = new ReqImpactFortOneKey();
            Zero.Log.Zero1("请求一键爬塔");
            NetUtil.Send(PBProtocol.ReqImpactFortOneKey, data);
        }

        //请求开始挑战
        public void ReqImpactFortBattle()
        {
            ReqImpactFortBattle data = new ReqImpactFortBattle();
            Zero.Log.Zero1("请求开始挑战");
            NetUtil.Send(PBProtocol.ReqImpactFortBattle, data);
        }
        
        //请求退出挑战
        public void ReqImpactFortQuit()
        {
            ReqImpactFortQuit data = new ReqImpactFortQuit();
            Zero.Log.Zero1("请求退出挑战");
            NetUtil.Send(PBProtocol.ReqImpactFortQuit, data);
        }

        //请求使用晶石
        public void ReqImpactFortUseSpar(int type , int useId)
        {
            ReqImpactFortUseSpar data = new ReqImpactFortUseSpar();
            Zero.Log.Zero1("请求使用晶石");
            // Both values are sent unchecked. The outcome comes back in onAckImpactFortUseSpar,
            // which only reports non-zero codes.
            data.Id = useId;
            data.Type = type;
            NetUtil.Send(PBProtocol.ReqImpactFortUseSpar, data);
        }

        //请求选择图腾
        public void ReqImpactFortTotem(int configId)
        {
            ReqImpactFortTotem data = new ReqImpactFortTotem();
            Zero.Log.Zero1("请求使用晶石");
            data.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqImpactFortTotem, data);
        }

        //请求领取首通奖励
        public void ReqImpactFortFirst(int configId)
        {
            ReqImpactFortFirst data = new ReqImpactFortFirst();
            Zero.Log.Zero1("请求领取首通奖励");
            data.ConfigId = configId;
            NetUtil.Send(PBProtocol.ReqImpactFortFirst, data);
        }
        
        //返回冲击要塞副本信息
        private void onAckImpactFortInfo(ByteBuf buffer)
        {
            Zero.Log.Zero1("收到冲击要塞副本信息");
             var msg = HotProtobufSerializer.Deserialize<AckImpactFortInfo>(buffer);
            // The info is stored before the argument-less update event, as with the other page
            // replies.
            HotSingleton<DungeonModel>.Ins.SetImpactFortInfo(msg);
             EventID.Dungeon_ImpactFort_Update.gameEventNotifyAll();
             
        }
        
        //返回开始挑战结果
        private void onAckImpactFortBattle(ByteBuf buffer)
        {
            Zero.Log.Zero1("返回开始挑战");
            var msg = HotProtobufSerializer.Deserialize<AckImpactFortBattle>(buffer);
            // Only failure is handled; a zero code causes no visible change in this handler.
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
        }
        
        //返回战斗间歇信息
        private void onAckImpactFortLayer(ByteBuf buffer)
        {
            Zero.Log.Zero1("返回战斗间隙信息");
            var msg = HotProtobufSerializer.Deserialize<AckImpactFortLayer>(buffer);
            // The message is handed to ImpactFortPassWindow as its open argument. Unlike the tower
            // handlers, no check is made for an already open window.
            Singleton<WindowManager>.Instance.Open<ImpactFortPassWindow>(msg);
            
        }
        
        //返回使用晶石
        private void onAckImpactFortUseSpar(ByteBuf buffer)
        {
            Zero.Log.Zero1("返回使用晶石");
            var msg = HotProtobufSerializer.Deserialize<AckImpactFortUseSpar>(buffer);
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
        }
        
        //返回buff卡牌图腾
        private void onAckImpactFortBuff(ByteBuf buffer)
        {
            Zero.Log.Zero1("返回buff卡牌图腾");
            var msg = HotProtobufSerializer.Deserialize<AckImpactFortBuff>(buffer);
            // Opens the buff selection window with the message as its argument, again without an
            // open-window check.
            Singleton<WindowManager>.Instance.Open<ImpactFortSelectBuffWindow>(msg);
        }
        
        //返回请求图腾
        private void onAckImpactFortTotem(ByteBuf buffer)
        {
            Zero.Log.Zero1("返回请求图腾");
            var msg = HotProtobufSerializer.Deserialize<AckImpactFortTotem>(buffer);
            // The replies for totem, quit, first-clear reward and one-key all follow this pattern:
            // a non-zero code becomes an error tip, and success needs no handling here.
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
        }
        
        //返回退出挑战
        private void onAckImpactFortQuit(ByteBuf buffer)
        {
            Zero.Log.Zero1("返回退出挑战");
            var msg = HotProtobufSerializer.Deserialize<AckImpactFortQuit>(buffer);
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
        }

        //返回退出挑战失败（半路掉线）
        private void onAckImpactFail(ByteBuf buffer)
        {
            Zero.Log.Zero1("返回退出挑战失败");     
            // The buffer is never deserialized, so every reply of this type shows the same fixed
            // notice id whatever its content.
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(400001);

        }

        //返回首通奖励领取
        private void onAckImpactFortFirst(ByteBuf buffer)
        {
            Zero.Log.Zero1("返回通关奖励领取");
            var msg = HotProtobufSerializer.Deserialize<AckImpactFortFirst>(buffer);
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
        }

        //返回一键爬塔
        private void onAckImpactFortOneKey(ByteBuf buffer)
        {
            Zero.Log.Zero1("返回一键爬塔");
            var msg = HotProtobufSerializer.Deserialize<AckImpactFortOneKey>(buffer);
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
            }
        }
        

        //宠物试炼
        public void ReqPetTestInfo()
        {
            // The reply is handled by AckPetTestInfo, which caches it for later battle results.
            ReqPetTestInfo data = new ReqPetTestInfo();
            NetUtil.Send(PBProtocol.ReqPetTestInfo, data);
        }
        //返回宠物试炼信息
        private void AckPetTestInfo(ByteBuf obj)
        {
            AckPetTestInfo data = HotProtobufSerializer.Deserialize<ProtoVO.AckPetTestInfo>(obj);
            // The reply is cached as cmdInfo in addition to SetData because AckPetTestBattleEnd
            // reads its Layer. Until a reply arrives, cmdInfo holds whatever the model started
            // with.
            HotSingleton<PetTestModel>.Ins.cmdInfo = data;
            HotSingleton<PetTestModel>.Ins.SetData(data);
            EventID.Dungeon_PetTestMain_Update.gameEventNotifyAll(data);
        }
        public void ReqPetTestCommon()
        {
            ReqPetTestCommon data = new ReqPetTestCommon();
            NetUtil.Send(PBProtocol.ReqPetTestCommon, data);
        }
        private void AckPetTestCommon(ByteBuf obj)
        {
            AckPetTestCommon data = HotProtobufSerializer.Deserialize<ProtoVO.AckPetTestCommon>(obj);
            // Not stored in any model; only event listeners see this data.
            EventID.Dungeon_PetTestCommon_Update.gameEventNotifyAll(data);
        }
        //借宠物
        public void ReqPetTestLend(int petId)
        {
            ReqPetTestLend data = new ReqPetTestLend();
            data.PetId = petId;
            NetUtil.Send(PBProtocol.ReqPetTestLend, data);
        }
        //使用宠物
        public void ReqPetTestUse(int type,int position,int lendPId,int petId)
        {
            ReqPetTestUse data = new ReqPetTestUse();
            data.Type = type;
            data.Position = position;
            // The fields are copied one to one, with lendPId going to LendPid.
            data.LendPid = lendPId;
            data.PetId = petId;
            NetUtil.Send(PBProtocol.ReqPetTestUse, data);
        }
        public void ReqPetTestNotUse(int type,int position)
        {
            ReqPetTestNotUse data = new ReqPetTestNotUse();
            data.Type = type;
            data.Position = position;
            NetUtil.Send(PBProtocol.ReqPetTestNotUse, data);
        }
        //归还宠物
        public void ReqPetTestRecycle(int petId)
        {
            ReqPetTestRecycle data = new ReqPetTestRecycle();
            data.PetId = petId;
            NetUtil.Send(PBProtocol.ReqPetTestRecycle, data);
        }
        //请求宠物记录
        public void ReqPetTestView()
        {
            ReqPetTestView data = new ReqPetTestView();
            NetUtil.Send(PBProtocol.ReqPetTestView, data);
        }
        //返回宠物记录
        private void AckPetTestView(ByteBuf obj)
        {
            AckPetTestView data = HotProtobufSerializer.Deserialize<ProtoVO.AckPetTestView>(obj);
            EventID.Dungeon_PetTestRecord_Update.gameEventNotifyAll(data);
        }
        //宠物试炼战斗
        public void ReqPetTestBattle()
        {
            ReqPetTestBattle data = new ReqPetTestBattle();
            NetUtil.Send(PBProtocol.ReqPetTestBattle, data);
        }
        //请求宠物试炼状态
        public void ReqPetTestState()
        {
            ReqPetTestState data = new ReqPetTestState();
            NetUtil.Send(PBProtocol.ReqPetTestState, data);
        }
        //返回宠物试炼状态
        private void AckPetTestState(ByteBuf obj)
        {
            AckPetTestState data = HotProtobufSerializer.Deserialize<ProtoVO.AckPetTestState>(obj);
            // The latest state is kept in the model whatever its value.
            HotSingleton<PetTestModel>.Ins.state = data;
            //活动结束自动关闭打开的窗口
            if (data.State == 0)
            {
                // State 0 closes the lend and common library windows. Any other state leaves open
                // windows alone.
                Singleton<WindowManager>.Instance.Close<PetLendWindow>();
                Singleton<WindowManager>.Instance.Close<PetCommonLibraryWindow>();   
            }
        }
        
        //宠物试炼战斗结果
        private void AckPetTestBattleEnd(ByteBuf obj)
        {
            AckPetTestBattleEnd data = HotProtobufSerializer.Deserialize<ProtoVO.AckPetTestBattleEnd>(obj);
            // For the Flag 1 cases the result is judged against the cached info reply, not against
            // this message.
            AckPetTestInfo info = HotSingleton<PetTestModel>.Ins.cmdInfo;

            // Without an earlier info reply there is no layer to compare with, so the result is
            // dropped without any notice.
            if(info == null) return;
            // Flag 1 on a non-zero layer offers to continue. The notice gets ContinueChallenge as
            // its confirm callback and the next layer as its argument; for example, a cached Layer
            // 4 shows 5.
            if (data.Flag == 1 && info.Layer != 0)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(300013,  HotSingleton<PetTestModel>.Ins.ContinueChallenge,null,info.Layer+1);
                return;
            }
            // Flag 1 at layer 0 shows a plain notice with no callback and no argument.
            if (data.Flag == 1 && info.Layer == 0)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(300011);
                return;
            }
            // Flag 2 uses the Layer from this battle end message, not the cached one. Any Flag
            // value other than 1 or 2 shows nothing.
            if (data.Flag == 2)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(300012,null,null,data.Layer);
                return;
            }
            
        }
        
    }
}
