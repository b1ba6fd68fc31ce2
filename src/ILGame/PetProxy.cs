/*
 * Connects the pet screens to the game server. Request methods build a ProtoVO message from their
 * arguments and send it on the TcpGame channel, either by serializing it with ProtobufSerializer
 * and passing the bytes to TcpNetworkMgr, or through NetUtil.Send. Reply handlers decode the
 * incoming ByteBuf into the matching Ack type. They then store the data in the PetModel or
 * FamilyMoedl singletons, raise an EventID game event for the open window, open a window, or show
 * an error tip. Handlers receive nothing until Init has registered them, and Destroy unregisters
 * the same protocol ids.
 */
using System;
using System.Collections.Generic;
using ProtoVO;
using HiSocket.Common;
using HiSocket.Message;
using BrinoVex;

namespace ILGame
{
	/// <summary>
	/// Proxy for pet protocols, built on BaseProxy. Add takes a channel, a protocol id and a
	/// handler, while Remove takes only the channel and the id. Every id used here is on
	/// TcpType.TcpGame.
	/// </summary>
	public class PetProxy : BaseProxy
	{
		private int openPetReincarnType;

		private FairyGUI.GComponent petReincarnPos;

		/// <summary>
		/// Binds each acknowledgement id to the private method that decodes it. A new reply handler
		/// needs a line here and a matching Remove in Destroy, or its messages will not reach this
		/// class.
		/// </summary>
		public override void Init()
		{
			// Pet bag, warehouse, melt, rebirth, ride paper and tour replies. These update
			// PetModel or windows directly.
			Add(TcpType.TcpGame, (int)PBProtocol.AckUpdatePet, ResUpdatePet);
			Add(TcpType.TcpGame, (int)PBProtocol.AckRemovePet, ResRemovePet);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetOp, ResPetOp);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetMelt, ResPetMelt);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetResetRebirth, ResPetResetRebirth);
			Add(TcpType.TcpGame, (int)PBProtocol.AckUpdatePetHouse, ResUpdatePetHouse);
			Add(TcpType.TcpGame, (int)PBProtocol.AckRemovePetHouse, ResRemovePetHouse);
			Add(TcpType.TcpGame, (int)PBProtocol.AckUpdatePetRidePaper, ResUpdatePetRidePaper);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetTourList, ResPetTourList);

			Add(TcpType.TcpGame, (int)PBProtocol.AckPetMMFoster, ResAckPetMmfoster);
			Add(TcpType.TcpGame, (int)PBProtocol.AckComposePet, onAckComposePet);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetRidingInfo, AckPetRidingInfo);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetCollectNumInfo, ResAckPetCollectNumInfo);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetCollectTypeInfo, ResAckPetCollectTypeInfo);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetCollectLvInfo, ResAckPetCollectLvInfo);

			// Dispatch-house and personality replies. All of these except AckPetDispatchUi pass
			// their data to PetModel or raise events for the personality screens.
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetDispatchUi, AckPetDispatchUi);
			Add(TcpType.TcpGame, (int)PBProtocol.AckCharacterLvUp, AckCharacterLvUp);

			Add(TcpType.TcpGame, (int)PBProtocol.AckCharacterRefresh, AckCharacterRefresh);

			Add(TcpType.TcpGame, (int)PBProtocol.AckCharacterCopyPage, AckCharacterCopyPage);

			Add(TcpType.TcpGame, (int)PBProtocol.AckCharacterConfirm, AckCharacterConfirm);

			Add(TcpType.TcpGame, (int)PBProtocol.AckCharacterPage, AckCharacterPage);

			Add(TcpType.TcpGame, (int)PBProtocol.AckCharacterUnlock, AckCharacterUnlock);

			// Rune replies, followed by the family (team) pet replies, which mostly go through
			// FamilyMoedl.
			Add(TcpType.TcpGame, (int)PBProtocol.AckUsePetRune, AckUsePetRune);

			Add(TcpType.TcpGame, (int)PBProtocol.AckRemovePetRune, AckRemovePetRune);
			Add(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetFeedRecord, AckFamilyPetFeedRecord);

			Add(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetRaceList, AckFamilyPetRaceList);
			Add(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetOpt, AckFamilyPetOpt);
			Add(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetList, AckFamilyPetList);
			Add(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetInfo, AckFamilyPetInfo);
			Add(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetFeedCookie, AckFamilyPetFeedCookie);

			// Talent skill replies. Each of these checks msg.Code in its own way, as the handlers
			// below show.
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetLearnTalentSkill, ResAckPetLearnTalentSkill);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetUpgradeTalentSkill, ResAckPetUpgradeTalentSkill);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetQualityTalentSkill, ResAckPetQualityTalentSkill);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetTakeOffTalentSkill, ResAckPetTakeOffTalentSkill);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetComprehendTalentSkill, ResAckPetComprehendTalentSkill);
			Add(TcpType.TcpGame, (int)PBProtocol.AckPetTalentSkillRemove, ResAckPetTalentSkillRemove);
		}

		/// <summary>
		/// Removes every protocol id that Init adds, one for one. The two lists must be kept in
		/// step: an id added in Init but left out here is not unbound by Destroy.
		/// </summary>
		public override void Destroy()
		{
			Remove(TcpType.TcpGame, (int)PBProtocol.AckUpdatePet);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckRemovePet);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetOp);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetMelt);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetResetRebirth);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckUpdatePetHouse);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckRemovePetHouse);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckUpdatePetRidePaper);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetTourList);

			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetMMFoster);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckComposePet);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetRidingInfo);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetCollectNumInfo);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetCollectTypeInfo);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetCollectLvInfo);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetDispatchUi);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckCharacterLvUp);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckCharacterRefresh);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckCharacterCopyPage);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckCharacterConfirm);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckCharacterPage);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckCharacterUnlock);

			Remove(TcpType.TcpGame, (int)PBProtocol.AckUsePetRune);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckRemovePetRune);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetFeedRecord);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetRaceList);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetOpt);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetList);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetInfo);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckFamilyPetFeedCookie);

			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetLearnTalentSkill);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetUpgradeTalentSkill);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetQualityTalentSkill);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetTakeOffTalentSkill);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetComprehendTalentSkill);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckPetTalentSkillRemove);
		}

		//请求技能操作
		public void ReqPetOp(int petId, int op)
		{
			// No pet operation is sent while SettingModel reports a battle. Op 4 gets language tip
			// 520289, and every other op gets 520288. The method then returns without building a
			// message.
			if (BrinoVex.HotSingleton<SettingModel>.Ins.returnIsBattle())
			{
				if (op == 4)
				{
					BrinoVex.HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520289);
				}
				else
				{
					BrinoVex.HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520288);
				}
				return;
			}
			// The message is created before the branch so the drop-point callback below can
			// capture it and fill X and Y later.
			ProtoVO.ReqPetOp cmd = new ProtoVO.ReqPetOp();
			cmd.PetId = petId;
			cmd.Op = op;
			// Only op 4 needs a map position. For it, the send is moved into the scene's
			// drop-point callback instead of happening here.
			if (op == 4)
			{
				int x = GlobalMgr.playerMgr.Character.pox;
				int y = GlobalMgr.playerMgr.Character.poy;
				// Player coordinates of zero or below are raised to 1 before the lookup. For
				// example, (0, -5) becomes (1, 1), while (12, 7) is passed unchanged.
				x = x <= 0 ? 1 : x;
				y = y <= 0 ? 1 : y;
				// The request is serialized and sent only inside this callback, so whether it
				// leaves immediately depends on getDropItemPoint. When the callback reports
				// _isCanDrop other than 1, nothing is sent and tip 71209 is shown instead.
				GlobalMgr.sceneMgr.getDropItemPoint(x, y, delegate (int _x, int _y, int _isCanDrop)
				{
					if (_isCanDrop == 1)
					{
						cmd.X = _x;
						cmd.Y = _y;
						Zero.Log.Zero2("请求宠物消息 Op=" + op.ToString() + "x=" + cmd.X.ToString() + " y=" + cmd.Y.ToString());
						ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetOp, true, cmd);
						BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
					}
					else
					{
						BrinoVex.HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71209);
					}
				});
			}
			else
			{
				// For ops other than 4, X and Y are never assigned, so the message goes out with
				// its default coordinates. The log still prints them.
				Zero.Log.Zero2("请求宠物消息 Op=" + op.ToString() + "x=" + cmd.X.ToString() + " y=" + cmd.Y.ToString());
				ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetOp, true, cmd);
				BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
			}
		}

		//宠物背包更新
		void ResUpdatePet(ByteBuf buffer)
		{
			// The whole message, not just PetList, is handed to PetModel.setData. The log line
			// reads msg.PetList.Count, so it expects PetList to be present.
			ProtoVO.AckUpdatePet msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckUpdatePet>(buffer);
			Zero.Log.Zero2("AckUpdatePet-收到更新宠物背包消息,更新的宠物数量=" + msg.PetList.Count.ToString());
			BrinoVex.HotSingleton<PetModel>.Ins.setData(msg);
		}

		void ResUpdatePetRidePaper(ByteBuf buffer)
		{
			ProtoVO.AckUpdatePetRidePaper msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckUpdatePetRidePaper>(buffer);
			// The log is written only in the editor. The ride paper list is stored in PetModel
			// either way.
			if (GameStone.PathUtils.IsEditor)
			{
				Zero.Log.Zero2("AckUpdatePetRidePaper-收到骑证列表信息");
			}
			BrinoVex.HotSingleton<PetModel>.Ins.setPetRideList(msg);
		}

		//宠物仓库更新
		void ResUpdatePetHouse(ByteBuf buffer)
		{
			// Warehouse contents go to PetModel.setPetWarehouseData. No event is raised here, so
			// any refresh depends on PetModel.
			ProtoVO.AckUpdatePetHouse msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckUpdatePetHouse>(buffer);
			Zero.Log.Zero2("AckUpdatePetHouse-收到更新宠物仓库消息");
			BrinoVex.HotSingleton<PetModel>.Ins.setPetWarehouseData(msg);
		}

		void ResRemovePetHouse(ByteBuf byteBuf)
		{
			ProtoVO.AckRemovePetHouse msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckRemovePetHouse>(byteBuf);
			// Passes the decoded warehouse removal straight to PetModel.
			BrinoVex.HotSingleton<PetModel>.Ins.removePetWarehouse(msg);
		}

		void ResRemovePet(ByteBuf byteBuf)
		{
			ProtoVO.AckRemovePet msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckRemovePet>(byteBuf);
			// Passes the decoded pet removal straight to PetModel. No window or event is touched
			// here.
			BrinoVex.HotSingleton<PetModel>.Ins.removePet(msg);
		}


		void ResPetOp(ByteBuf byteBuf)
		{
		}

		//请求宠物回炉
		public void ReqPetMelt(int petId, int op, int opParam = 0, List<List<int>> stone = null)
		{
			// opParam defaults to 0 and stone to null, so a plain melt needs only petId and op.
			ProtoVO.ReqPetMelt cmd = new ProtoVO.ReqPetMelt();
			cmd.PetId = petId;
			cmd.Op = op;
			cmd.OpParam = opParam;
			// Each inner list in stone is read as [key, value]. For example, {{5, 2}, {7, 1}}
			// becomes two KeyValueMap entries, 5→2 and 7→1. Items past index 1 are ignored. An
			// inner list with fewer than two items throws ArgumentOutOfRangeException from the
			// List indexer. A null stone adds nothing.
			if (stone != null)
			{
				for (int i = 0; i < stone.Count; i++)
				{
					ProtoVO.KeyValueMap item = new KeyValueMap();
					item.AttrKey = stone[i][0];
					item.AttrValue = stone[i][1];
					cmd.Stone.Add(item);
				}
			}
			Zero.Log.Zero1("请求宠物回炉,petId=" + petId.ToString() + " op=" + op.ToString() + " opParam=" + opParam.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetMelt, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		void ResPetMelt(ByteBuf byteBuf)
		{
			ProtoVO.AckPetMelt msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetMelt>(byteBuf);
			Zero.Log.Zero2("收到回炉消息返回");
			// The open check is made by the string name "PetReheatNewWindow". If that window is
			// already open, the reply is broadcast so the window can refresh itself. Otherwise the
			// window is opened with the reply as its argument.
			if (Singleton<WindowManager>.Instance.IsOpenWindow("PetReheatNewWindow"))
			{
				EventID.PetMeltBackUpdate.gameEventNotifyAll<ProtoVO.AckPetMelt>(msg);
			}
			else
			{
				Singleton<WindowManager>.Instance.Open<PetReheatNewWindow>(msg);
			}
		}

		//重生协议
		public void ReqPetResetRebirth(int petId, int op, int mmId = 0, List<List<int>> stone = null)
		{
			// This overload fills Id, MmId and Op. mmId defaults to 0, and stone follows the same
			// [key, value] rule as ReqPetMelt.
			ProtoVO.ReqPetResetRebirth cmd = new ProtoVO.ReqPetResetRebirth();
			cmd.Id = petId;
			cmd.MmId = mmId;
			cmd.Op = op;
			if (stone != null)
			{
				for (int i = 0; i < stone.Count; i++)
				{
					ProtoVO.KeyValueMap item = new KeyValueMap();
					item.AttrKey = stone[i][0];
					item.AttrValue = stone[i][1];
					cmd.Stone.Add(item);
				}
			}
			Zero.Log.Zero1("请求宠物重生,petId=" + petId.ToString() + " mmId=" + mmId.ToString() + "   op____  " + op.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetResetRebirth, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		void ResPetResetRebirth(ByteBuf byteBuf)
		{
			ProtoVO.AckPetResetRebirth msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetResetRebirth>(byteBuf);
			Zero.Log.Zero2("收到重生消息返回");
			// Same pattern as ResPetMelt. The rebirth reply either refreshes an open
			// PetRebirthOperateNewWindow through an event, or opens that window with the message.
			if (Singleton<WindowManager>.Instance.IsOpenWindow("PetRebirthOperateNewWindow"))
			{
				EventID.PetRebirthOperate.gameEventNotifyAll<ProtoVO.AckPetResetRebirth>(msg);
			}
			else
			{
				Singleton<WindowManager>.Instance.Open<PetRebirthOperateNewWindow>(msg);
			}
		}

		//学习技能
		public void ReqPetLearnSkill(int petId, int skillId, int index)
		{
			// Init registers no learn-skill reply, so any answer to this request is handled
			// elsewhere, if at all.
			ProtoVO.ReqPetLearnSkill cmd = new ProtoVO.ReqPetLearnSkill();
			cmd.PetId = petId;
			cmd.SkillId = skillId;
			cmd.Index = index;
			Zero.Log.Zero1("请求宠物学习技能petId =" + petId.ToString() + " skillId=" + skillId.ToString() + " index=" + index.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetLearnSkill, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		////穿装备
		public void ReqPetEquip(int petId, int pos, int itemId)
		{
			// pos selects the equipment slot and itemId the item. Both are sent as given, with no
			// checks on the client side.
			ProtoVO.ReqPetEquip cmd = new ProtoVO.ReqPetEquip();
			cmd.PetId = petId;
			cmd.Pos = pos;
			cmd.ItemId = itemId;
			Zero.Log.Zero1("请求穿戴宠物装备,petId=" + petId.ToString() + " pos=" + pos.ToString() + " itemId=" + itemId.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetEquip, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		//购买特效
		public void ReqBuyAttackShow(int petId, int showId)
		{
			// Buying and wearing an attack effect use separate protocols, and this class registers
			// no reply handler for either.
			ProtoVO.ReqBuyAttackShow cmd = new ProtoVO.ReqBuyAttackShow();
			cmd.PetId = petId;
			cmd.ShowId = showId;
			Zero.Log.Zero1("请求购买特效,petId=" + petId.ToString() + " showId=" + showId.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqBuyAttackShow, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}
		//穿戴特效
		public void ReqWearAttackShow(int petId, int showId)
		{
			ProtoVO.ReqWearAttackShow cmd = new ProtoVO.ReqWearAttackShow();
			cmd.PetId = petId;
			cmd.ShowId = showId;
			Zero.Log.Zero1("请求穿戴特效,petId=" + petId.ToString() + " showId=" + showId.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqWearAttackShow, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		//修改宠物名字
		public void ReqModifyPetName(int petId, string newName)
		{
			// newName is sent exactly as passed. Any length or content rules are not enforced in
			// this method.
			ProtoVO.ReqModifyPetName cmd = new ProtoVO.ReqModifyPetName();
			cmd.PetId = petId;
			cmd.NewName = newName;
			Zero.Log.Zero1("请求宠物改名,petId=" + petId.ToString() + " newName=" + newName);
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqModifyPetName, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		//宠物转生
		public void ReqPetRebirth(int petId, int mmId)
		{
			// Rebirth request with an MM id. It shares no code with ReqPetResetRebirth, which uses
			// a different protocol.
			ProtoVO.ReqPetRebirth cmd = new ProtoVO.ReqPetRebirth();
			cmd.PetId = petId;
			cmd.MmId = mmId;
			Zero.Log.Zero1("请求宠物转生,petId=" + petId.ToString() + " mmId=" + mmId.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetRebirth, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		//宠物背包仓库扩展
		public void ReqExtendsPet(int type)
		{
			// A single type value is the only field sent. It chooses whether the bag or the
			// warehouse is extended, per the log text.
			ProtoVO.ReqExtendsPet cmd = new ProtoVO.ReqExtendsPet();
			cmd.Type = type;
			Zero.Log.Zero1("请求宠物背包或仓库扩展,type=" + type.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqExtendsPet, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		//回退宠物重生
		public void ReqPetResetRebirth(int id)
		{
			// This one-argument overload fills only Id and leaves Op and MmId at their message
			// defaults. It uses the same protocol id as the longer overload, so its reply also
			// goes through ResPetResetRebirth.
			ProtoVO.ReqPetResetRebirth cmd = new ProtoVO.ReqPetResetRebirth();
			cmd.Id = id;
			Zero.Log.Zero1("请求回退宠物到转生前=" + id.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetResetRebirth, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		////购买宠物皮肤
		public void ReqBuyPetSkin(int petId, int shopId)
		{
			// Buying a skin needs the pet and a shop entry id. Wearing or removing it is a
			// separate request, below.
			ProtoVO.ReqBuyPetSkin cmd = new ProtoVO.ReqBuyPetSkin();
			cmd.PetId = petId;
			cmd.ShopId = shopId;
			Zero.Log.Zero1("请求购买宠物皮肤petId=" + petId.ToString() + " shopId=" + shopId.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqBuyPetSkin, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		//穿戴宠物蒙皮
		public void ReqWearPetSkin(int petId, int skinId, int type)
		{
			// One protocol covers both wearing and removing a skin, distinguished by type.
			ProtoVO.ReqWearPetSkin cmd = new ProtoVO.ReqWearPetSkin();
			cmd.PetId = petId;
			cmd.SkinId = skinId;
			cmd.Type = type;
			Zero.Log.Zero1("请求穿戴或卸下皮肤petId=" + petId.ToString() + " SkinId=" + skinId.ToString() + " Type=" + type.ToString());
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqWearPetSkin, true, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		//请求宠物观光
		public void ReqPetTour(int petId)
		{
			// Unlike the requests above, this passes false as the second Serialize argument and
			// writes no log.
			ProtoVO.ReqPetTour cmd = new ProtoVO.ReqPetTour();
			cmd.PetId = petId;
			ByteBuf buff = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetTour, false, cmd);
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buff);
		}

		void ResPetTourList(ByteBuf buffer)
		{
			ProtoVO.AckPetTourList msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetTourList>(buffer);
			Zero.Log.Zero1("获取宠物观光列表");
			// The tour list is stored in PetModel before PetDataUpdate fires. The event carries no
			// payload, so listeners must read the new data from PetModel, and swapping these two
			// lines would give them stale data.
			BrinoVex.HotSingleton<PetModel>.Ins.SetPetTourInfos(msg.PetTourInfos);
			EventID.PetDataUpdate.gameEventNotifyAll();
		}

		//狼人切换变身状态
		public void ReqPetOpenWolf(int id, int op)
		{
			// From here on, most requests pass false to Serialize and log after building the
			// buffer, just before sending.
			ProtoVO.ReqPetOpenWolf cmd = new ReqPetOpenWolf();
			cmd.Id = id;
			cmd.Op = op;
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqPetOpenWolf, false, cmd);
			Zero.Log.Zero1("请求狼人切换变身状态操作id=" + id.ToString() + " op=" + op.ToString());
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}

		//将MM宠物置入新格子
		public void ReqPetMoveToFoster(int petId, int index)
		{
			// index is the foster grid slot that receives the MM pet.
			ProtoVO.ReqPetMoveToFoster cmd = new ReqPetMoveToFoster();
			cmd.PetId = petId;
			cmd.Index = index;
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqPetMoveToFoster, false, cmd);
			Zero.Log.Zero1("请求把MM放入培养的格子petId=" + petId.ToString() + " index=" + index.ToString());
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}

		//请求mm培养信息
		public void ReqPetMMFoster()
		{
			// The request has no fields. The foster data that comes back is broadcast by
			// ResAckPetMmfoster.
			ProtoVO.ReqPetMMFoster cmd = new ReqPetMMFoster();
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqPetMMFoster, false, cmd);
			Zero.Log.Zero1("请求下发培养界面");
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}

		//开始培养宠物
		public void ReqPetMMStartFoster(int index, int configId)
		{
			// Starts fostering in slot index with configuration configId.
			ProtoVO.ReqPetMMStartFoster cmd = new ReqPetMMStartFoster();
			cmd.Index = index;
			cmd.ConfigId = configId;
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqPetMMStartFoster, false, cmd);
			Zero.Log.Zero1("请求开始培养index=" + index.ToString() + " configId=" + configId.ToString());
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}

		/// <summary>
		/// Collects the foster reward for the given slot index.
		/// </summary>
		public void ReqPetMMFosterTake(int index)
		{
			ProtoVO.ReqPetMMFosterTake cmd = new ReqPetMMFosterTake();
			cmd.Index = index;
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqPetMMFosterTake, false, cmd);
			Zero.Log.Zero1("请求领取培养奖励index=" + index.ToString());
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}

		//解锁宠物培养格子
		public void ReqPetMMGridUnlock(int index)
		{
			// Unlocks the foster grid at index. Only the index is sent.
			ProtoVO.ReqPetMMGridUnlock cmd = new ReqPetMMGridUnlock();
			cmd.Index = index;
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqPetMMGridUnlock, false, cmd);
			Zero.Log.Zero1("请求解锁格子index=" + index.ToString());
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}

		//把宠物从培养清除
		public void ReqPetMMQuitFoster(int index)
		{
			// Clears the foster slot at index.
			ProtoVO.ReqPetMMQuitFoster cmd = new ReqPetMMQuitFoster();
			cmd.Index = index;
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqPetMMQuitFoster, false, cmd);
			Zero.Log.Zero1("请求移除培养index=" + index.ToString());
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}

		//收到mm培养信息
		void ResAckPetMmfoster(ByteBuf buffer)
		{
			// The foster data is not stored in this class. It goes straight out on
			// PetMMCultivateUpdate with the message as payload.
			ProtoVO.AckPetMMFoster msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetMMFoster>(buffer);
			EventID.PetMMCultivateUpdate.gameEventNotifyAll<ProtoVO.AckPetMMFoster>(msg);
			Zero.Log.Zero1("收到MM培养消息");
		}

		//宠物萃取
		public void ReqPetExtract(int petId)
		{
			// Only the pet id is sent for extraction.
			ProtoVO.ReqPetExtract cmd = new ReqPetExtract();
			cmd.PetId = petId;
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqPetExtract, false, cmd);
			Zero.Log.Zero1("请求宠物萃取id=" + petId.ToString());
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}

		public void ReqPetEquipExchange(int id)
		{
			// id is passed as the message Id, with no further fields.
			ProtoVO.ReqPetEquipExchange cmd = new ProtoVO.ReqPetEquipExchange();
			cmd.Id = id;
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqPetEquipExchange, false, cmd);
			Zero.Log.Zero1("请求兑换宠物装备" + id.ToString());
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}

		//请求宠物元素属性
		public void ReqPetAttrChange(int petId, int earth, int water, int fire, int wind)
		{
			// Sent through NetUtil.Send with the protocol enum instead of the serializer and
			// TcpNetworkMgr pair used above. The four element values are copied unchanged.
			ProtoVO.ReqPetAttrChange cmd = new ReqPetAttrChange();
			cmd.PetId = petId;
			cmd.Earth = earth;
			cmd.Water = water;
			cmd.Fire = fire;
			cmd.Wind = wind;
			NetUtil.Send(PBProtocol.ReqPetAttrChange, cmd);
		}

		//请求修改宠物的锁定状态
		public void ReqLockOrUnLock(int petId, int type)
		{
			ProtoVO.ReqLockOrUnLock cmd = new ReqLockOrUnLock();
			cmd.PetId = petId;
			cmd.Type = type;
			// The log is written after the send here, the reverse of most of the older request
			// methods.
			NetUtil.Send(PBProtocol.ReqLockOrUnLock, cmd);
			Zero.Log.Zero1("请求修改宠物锁定状态=" + petId.ToString() + "++++++++++++" + type.ToString());
		}

		//请求增加宠物亲密度
		public void ReqAddIntimacy(int petId, int itemId)
		{
			
			// Intimacy is raised by using itemId on petId. No reply handler is registered for this
			// request.
			ProtoVO.ReqAddIntimacy cmd = new ReqAddIntimacy();
			cmd.PetId = petId;
			cmd.ItemId = itemId;
			ByteBuf bb = HiSocket.Message.ProtobufSerializer.Serialize((int)PBProtocol.ReqAddIntimacy, false, cmd);
			Zero.Log.Zero1("请求增加宠物亲密度petID=" + petId.ToString() + " itemID=" + itemId.ToString());
			BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bb);
		}
		//请求宠物置换
		public void ReqComposePet(int configid, List<int> pets, List<int> items, List<int> additions)
		{
			ProtoVO.ReqComposePet cmd = new ReqComposePet();
			cmd.ConfigId = configid;
			// The three lists map to the message fields one for one: pets to PetUid, items to
			// ItemConfigId, and additions to ExtPetUid.
			cmd.PetUid.AddRange(pets);
			cmd.ItemConfigId.AddRange(items);
			cmd.ExtPetUid.AddRange(additions);
			NetUtil.Send(PBProtocol.ReqComposePet, cmd);
			Zero.Log.Zero1("请求宠物置换===================" + configid.ToString());
		}

		//收到置换消息
		void onAckComposePet(ByteBuf buffer)
		{
			ProtoVO.AckComposePet msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckComposePet>(buffer);
			// Any positive code shows its error tip. Codes 0 and 973 then raise PetExchangeUpdate.
			// So 973 both shows a tip and refreshes, other positive codes only show the tip, and
			// negative codes do neither.
			if (msg.Code > 0)
				BrinoVex.HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
			if (msg.Code == 0 || msg.Code == 973)
				EventID.PetExchangeUpdate.gameEventNotifyAll();
			Zero.Log.Zero1("收到宠物置换消息");
		}

		//请求宠物骑具信息
		public void ReqPetRidingInfo()
		{
			// The request has no fields. The reply arrives at AckPetRidingInfo, which is
			// registered in Init.
			ProtoVO.ReqPetRidingInfo cmd = new ReqPetRidingInfo();
			NetUtil.Send(PBProtocol.ReqPetRidingInfo, cmd);
		}

		//返回宠物骑具信息
		void AckPetRidingInfo(ByteBuf buffer)
		{
			// Riding data is not kept here. It is broadcast with the message so the riding window
			// can read it.
			ProtoVO.AckPetRidingInfo msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetRidingInfo>(buffer);
			EventID.PETRIDEINFO_UPDATE.gameEventNotifyAll<ProtoVO.AckPetRidingInfo>(msg);
		}

		//升级宠物骑具等级
		public void ReqPetRidingClassLvUp(int configID)
		{
			// The riding upgrade, all-levels, activate/reset and achievement requests each send
			// only a configuration id through NetUtil.Send.
			ProtoVO.ReqPetRidingClassLvUp cmd = new ReqPetRidingClassLvUp();
			cmd.ConfigId = configID;
			NetUtil.Send(PBProtocol.ReqPetRidingClassLvUp, cmd);
		}

		//提升全局等级
		public void ReqPetRidingAllLvs(int configID)
		{
			ProtoVO.ReqPetRidingAllLvs cmd = new ReqPetRidingAllLvs();
			cmd.ConfigId = configID;
			NetUtil.Send(PBProtocol.ReqPetRidingAllLvs, cmd);
		}

		//激活或重生骑具等级
		public void ReqPetRidingActivateOrReset(int configID)
		{
			ProtoVO.ReqPetRidingActivateOrReset cmd = new ReqPetRidingActivateOrReset();
			cmd.ConfigId = configID;
			NetUtil.Send(PBProtocol.ReqPetRidingActivateOrReset, cmd);
		}

		//宠物骑具等级奖励
		public void ReqPetRidingAchievement(int configID)
		{
			ProtoVO.ReqPetRidingAchievement cmd = new ReqPetRidingAchievement();
			cmd.ConfigId = configID;
			NetUtil.Send(PBProtocol.ReqPetRidingAchievement, cmd);
		}

		//返回宠物图鉴数量点亮信息
		void ResAckPetCollectNumInfo(ByteBuf buffer)
		{
			ProtoVO.AckPetCollectNumInfo msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetCollectNumInfo>(buffer);
			// The number-collection reply is given to PetModel through getPetCollectNumInfo, which
			// takes the whole message.
			BrinoVex.HotSingleton<PetModel>.Ins.getPetCollectNumInfo(msg);
			Zero.Log.Zero1("收到宠物数量点亮页面数据");
		}

		//返回宠物图鉴系别点亮
		void ResAckPetCollectTypeInfo(ByteBuf buffer)
		{
			ProtoVO.AckPetCollectTypeInfo msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetCollectTypeInfo>(buffer);
			// The type-collection reply is broadcast only while PetAtlasCollectAwardWindow is
			// open. Otherwise it is dropped, because nothing stores it here.
			if (Singleton<WindowManager>.Instance.IsOpenWindow("PetAtlasCollectAwardWindow"))
			{
				EventID.PetCollectTypeInfoUpdate.gameEventNotifyAll<ProtoVO.AckPetCollectTypeInfo>(msg);
			}
			Zero.Log.Zero1("收到宠物系别点亮奖励界面");
		}

		//返回宠物图鉴系别升级界面
		void ResAckPetCollectLvInfo(ByteBuf buffer)
		{
			ProtoVO.AckPetCollectLvInfo msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetCollectLvInfo>(buffer);
			// Unlike the type reply, the level reply is broadcast whether or not any window is
			// open.
			EventID.PetCollectLvInfoUpdate.gameEventNotifyAll<ProtoVO.AckPetCollectLvInfo>(msg);
			Zero.Log.Zero1("收到宠物系别升级界面");
		}

		//请求宠物图鉴数量点亮信息
		public void ReqPetCollectNumInfo()
		{
			// The collection requests from here down all use NetUtil.Send, and each is followed by
			// a fixed log line.
			ProtoVO.ReqPetCollectNumInfo cmd = new ReqPetCollectNumInfo();
			NetUtil.Send(PBProtocol.ReqPetCollectNumInfo, cmd);
			Zero.Log.Zero1("请求宠物数量点亮页面数据");
		}

		//点亮宠物图鉴
		public void ReqPetCollectLight(int petId)
		{
			ProtoVO.ReqPetCollectLight cmd = new ReqPetCollectLight();
			cmd.PetId = petId;
			NetUtil.Send(PBProtocol.ReqPetCollectLight, cmd);
			Zero.Log.Zero1("请求点亮宠物");
		}

		//领取宠物图鉴数量点亮奖励
		public void ReqPetCollectNumReward(int configId)
		{
			ProtoVO.ReqPetCollectNumReward cmd = new ReqPetCollectNumReward();
			cmd.ConfigId = configId;
			NetUtil.Send(PBProtocol.ReqPetCollectNumReward, cmd);
			Zero.Log.Zero1("请求领取宠物数量点亮奖励");
		}

		//请求宠物图鉴系别点亮奖励界面
		public void ReqPetCollectTypeInfo()
		{
			ProtoVO.ReqPetCollectTypeInfo cmd = new ReqPetCollectTypeInfo();
			NetUtil.Send(PBProtocol.ReqPetCollectTypeInfo, cmd);
			Zero.Log.Zero1("请求宠物系别点亮奖励界面");
		}

		//一键领取宠物图鉴系别点亮奖励
		public void ReqPetCollectTypeReward(int configId)
		{
			ProtoVO.ReqPetCollectTypeReward cmd = new ReqPetCollectTypeReward();
			cmd.ConfigId = configId;
			NetUtil.Send(PBProtocol.ReqPetCollectTypeReward, cmd);
			Zero.Log.Zero1("请求领取宠物系别点亮奖励");
		}

		//宠物图鉴系别升级
		public void ReqPetCollectLvInfo()
		{
			ProtoVO.ReqPetCollectLvInfo cmd = new ReqPetCollectLvInfo();
			NetUtil.Send(PBProtocol.ReqPetCollectLvInfo, cmd);
			Zero.Log.Zero1("请求宠物系别升级界面");
		}

		//激活宠物图鉴系别
		public void ReqPetCollectLvActivate(int configId)
		{
			ProtoVO.ReqPetCollectLvActivate cmd = new ReqPetCollectLvActivate();
			cmd.ConfigId = configId;
			NetUtil.Send(PBProtocol.ReqPetCollectLvActivate, cmd);
			Zero.Log.Zero1("请求激活宠物系别");
		}

		//升级宠物图鉴系别
		public void ReqPetCollectLvUp(int configId, List<int> petIds)
		{
			ProtoVO.ReqPetCollectLvUp cmd = new ReqPetCollectLvUp();
			cmd.ConfigId = configId;
			// petIds is added whole to PetIds, so it must not be null.
			cmd.PetIds.AddRange(petIds);
			NetUtil.Send(PBProtocol.ReqPetCollectLvUp, cmd);
			Zero.Log.Zero1("请求升级宠物系别");
		}

		//请求宠物委托小屋信息
		public void ReqPetDispatchUi()
		{
			ProtoVO.ReqPetDispatchUi cmd = new ReqPetDispatchUi();
			NetUtil.Send(PBProtocol.ReqPetDispatchUi, cmd);
		}

		//回复宠物委托小屋信息
		void AckPetDispatchUi(ByteBuf buffer)
		{
			ProtoVO.AckPetDispatchUi msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetDispatchUi>(buffer);
			// The dispatch-house data is broadcast first. The log only runs in the editor.
			EventID.PetDispatchUIUpdate.gameEventNotifyAll<ProtoVO.AckPetDispatchUi>(msg);
			if (GameStone.PathUtils.IsEditor)
			{
				Zero.Log.Zero2("AckPetDispatchUi");
			}
		}

		//请求宠物放置小屋
		public void ReqPetDispatch(int op, int pos, int petId)
		{
			// op, pos and petId are sent as given, so one protocol covers both placing and other
			// dispatch operations.
			ProtoVO.ReqPetDispatch cmd = new ReqPetDispatch();
			cmd.Op = op;
			cmd.Pos = pos;
			cmd.PetId = petId;
			NetUtil.Send(PBProtocol.ReqPetDispatch, cmd);
		}

		//请求领取报酬
		public void ReqPetDispatchReward()
		{
			// The reward claim has no fields and no reply handler in this class.
			ProtoVO.ReqPetDispatchReward cmd = new ReqPetDispatchReward();
			NetUtil.Send(PBProtocol.ReqPetDispatchReward, cmd);
		}

		#region 性格相关协议

		//请求性格进入的面板
		public void ReqCharacterPage(int petId)
		{
			// Opens the personality flow for one pet. The answer is stored through
			// AckCharacterPage.
			ProtoVO.ReqCharacterPage cmd = new ReqCharacterPage();
			cmd.PetId = petId;
			NetUtil.Send(PBProtocol.ReqCharacterPage, cmd);
			Zero.Log.Zero1("打开性格界面");
		}

		//返回性格进入的面板
		public void AckCharacterPage(ByteBuf buffer)
		{
			// The reply goes into PetModel.UpdatePersonalityPage, not into an event, so screens
			// see it only through PetModel.
			ProtoVO.AckCharacterPage msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckCharacterPage>(buffer);
			HotSingleton<PetModel>.Ins.UpdatePersonalityPage(msg);
			Zero.Log.Zero1("返回性格界面");
		}

		//请求性格升级
		public void ReqCharacterLvUp(int petId, int index, int propId)
		{
			// Sends the slot index, the pet and the consumed prop id.
			ProtoVO.ReqCharacterLvUp cmd = new ReqCharacterLvUp();
			cmd.Index = index;
			cmd.PetId = petId;
			cmd.PropId = propId;
			NetUtil.Send(PBProtocol.ReqCharacterLvUp, cmd);
			Zero.Log.Zero1("请求性格升级");
		}

		//返回性格升级
		public void AckCharacterLvUp(ByteBuf buffer)
		{
			ProtoVO.AckCharacterLvUp msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckCharacterLvUp>(buffer);
			// The level-up result is written into PetModel. No event is raised here.
			HotSingleton<PetModel>.Ins.UpdatePersonalityLv(msg);
			Zero.Log.Zero1("返回性格升级");
		}

		//请求性格重洗
		public void ReqCharacterRefresh(int petId, List<int> petIds)
		{
			ProtoVO.ReqCharacterRefresh cmd = new ReqCharacterRefresh();
			cmd.PetId = petId;
			// The id list is also joined into a log string with a trailing comma. For example,
			// [11, 12] logs as "11,12,". Passing a null petIds throws on petIds.Count.
			string str = "";
			for (int i = 0; i < petIds.Count; i++)
			{
				str = str + petIds[i].ToString() + ",";
				cmd.CostPetId.Add(petIds[i]);
			}
			NetUtil.Send(PBProtocol.ReqCharacterRefresh, cmd);
			Zero.Log.Zero1("请求重洗性格,petId={0},list={1}", cmd.PetId, str);
		}

		//返回性格重洗
		public void AckCharacterRefresh(ByteBuf buffer)
		{
			ProtoVO.AckCharacterRefresh msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckCharacterRefresh>(buffer);
			// The reroll result updates the personality type in PetModel.
			HotSingleton<PetModel>.Ins.UpdatePersonalityType(msg);
			Zero.Log.Zero1("返回重洗性格");
		}

		//请求性格副本界面
		public void ReqCharacterCopyPage()
		{
			// The copy page request has no fields. Its reply is broadcast on PetCharacterCopy.
			ProtoVO.ReqCharacterCopyPage cmd = new ReqCharacterCopyPage();
			NetUtil.Send(PBProtocol.ReqCharacterCopyPage, cmd);
			Zero.Log.Zero1("请求性格副本界面");
		}

		//返回性格副本界面
		public void AckCharacterCopyPage(ByteBuf buffer)
		{
			ProtoVO.AckCharacterCopyPage msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckCharacterCopyPage>(buffer);
			// The copy page data is broadcast with the message, not stored.
			EventID.PetCharacterCopy.gameEventNotifyAll<ProtoVO.AckCharacterCopyPage>(msg);
			Zero.Log.Zero1("返回性格副本界面");
		}

		//请求性格确认
		public void ReqCharacterConfirm(int petId)
		{
			ProtoVO.ReqCharacterConfirm cmd = new ReqCharacterConfirm();
			// Confirms the rerolled personality for petId.
			cmd.PetId = petId;
			NetUtil.Send(PBProtocol.ReqCharacterConfirm, cmd);
			Zero.Log.Zero1("请求性格确认");
		}

		//返回性格确认
		public void AckCharacterConfirm(ByteBuf buffer)
		{
			ProtoVO.AckCharacterConfirm msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckCharacterConfirm>(buffer);
			// Writes the confirmed type through PetModel.ChangePersonalityType. This handler
			// writes no log.
			HotSingleton<PetModel>.Ins.ChangePersonalityType(msg);
		}

		//请求性格挑战Boss
		public void ReqCharacterCopyBattle(int copyId)
		{
			// Init registers no reply for the boss challenge.
			ProtoVO.ReqCharacterCopyBattle cmd = new ReqCharacterCopyBattle();
			cmd.CopyId = copyId;
			NetUtil.Send(PBProtocol.ReqCharacterCopyBattle, cmd);
			Zero.Log.Zero1("请求挑战boss");
		}

		//请求性格解锁
		public void ReqCharacterUnlock(int petId)
		{
			ProtoVO.ReqCharacterUnlock cmd = new ReqCharacterUnlock();
			// Unlock request for one pet's personality. The result goes through
			// AckCharacterUnlock.
			cmd.PetId = petId;
			NetUtil.Send(PBProtocol.ReqCharacterUnlock, cmd);
			Zero.Log.Zero1("请求解锁性格petId = {0}", petId);
		}

		//返回性格解锁
		public void AckCharacterUnlock(ByteBuf buffer)
		{
			ProtoVO.AckCharacterUnlock msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckCharacterUnlock>(buffer);
			// The unlock result is applied to PetModel.
			HotSingleton<PetModel>.Ins.ChangePersonalityUnlock(msg);
			Zero.Log.Zero1("返回性格解锁");
		}
		#endregion

		#region 请求符文协议
		/// <summary>
		/// seatNum is sent as SeatNumber, the slot the rune goes into.
		/// </summary>
		public void ReqUsePetRune(int petId, int configId, int seatNum)
		{
			ProtoVO.ReqUsePetRune cmd = new ReqUsePetRune();
			cmd.PetId = petId;
			cmd.ConfigId = configId;
			cmd.SeatNumber = seatNum;
			NetUtil.Send(PBProtocol.ReqUsePetRune, cmd);
			Zero.Log.Zero1("请求使用符文petId = {0}", petId);
		}

		public void AckUsePetRune(ByteBuf buffer)
		{
			// The result window depends on the pet being known to PetModel. If getPetData returns
			// null, nothing is shown and only the log runs.
			ProtoVO.AckUsePetRune msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckUsePetRune>(buffer);
			PetData petData = HotSingleton<PetModel>.Ins.getPetData(msg.PetId);
			if (petData != null)
			{
				// The window opens when the rune in the reply differs from the one PetData reports
				// for that seat, or when Boom is set. A reply with the same config and seat and
				// Boom false opens nothing.
				if (!petData.IsSameRune(msg.ConfigId, msg.SeatNumber) || msg.Boom)
				{
					Singleton<WindowManager>.Instance.Open<PetRuneResultWindow>(msg);
				}
			}
			Zero.Log.Zero1("返回使用符文");
		}

		/// <summary>
		/// index is the rune slot to clear.
		/// </summary>
		public void ReqRemovePetRune(int petId, int index)
		{
			ProtoVO.ReqRemovePetRune cmd = new ReqRemovePetRune();
			cmd.PetId = petId;
			cmd.Index = index;
			NetUtil.Send(PBProtocol.ReqRemovePetRune, cmd);
			Zero.Log.Zero1("删除符文petId = {0}", petId);
		}

		public void AckRemovePetRune(ByteBuf buffer)
		{
			// The removal reply is decoded and logged only. Any model or window update comes from
			// other messages.
			ProtoVO.AckRemovePetRune msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckRemovePetRune>(buffer);
			Zero.Log.Zero1("返回删除符文");
		}
		#endregion

		#region 请求团宠协议
		//请求喂宠物的记录
		public void ReqFamilyPetFeedRecord()
		{
			// The feed record request has no fields. Its reply is broadcast on
			// FAMILY_PET_FEED_RECORD.
			ProtoVO.ReqFamilyPetFeedRecord cmd = new ReqFamilyPetFeedRecord();
			NetUtil.Send(PBProtocol.ReqFamilyPetFeedRecord, cmd);
			Zero.Log.Zero1("请求喂宠物的记录");
		}

		//收到喂宠物的记录
		void AckFamilyPetFeedRecord(ByteBuf buffer)
		{
			ProtoVO.AckFamilyPetFeedRecord msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckFamilyPetFeedRecord>(buffer);
			// The feed record is passed on to listeners and not kept in FamilyMoedl.
			EventID.FAMILY_PET_FEED_RECORD.gameEventNotifyAll<ProtoVO.AckFamilyPetFeedRecord>(msg);
			Zero.Log.Zero1("返回喂宠物的记录");
		}

		public void ReqFamilyPetRace(int configId, int op, int gridId)
		{
		}

		//请求设置家族团宠
		public void ReqFamilyPetRace(List<FamilyPetRaceData> list)
		{
			// Each FamilyPetRaceData becomes one grid: GridId stays GridId, and RaceId is sent as
			// ConfigId. An empty list sends a message with no grids, and a null list throws on
			// list.Count.
			ProtoVO.ReqFamilyPetRace cmd = new ReqFamilyPetRace();
			for (int i = 0; i < list.Count; i++)
			{
				ProtoVO.PBFamilyPetGrid item = new ProtoVO.PBFamilyPetGrid();
				item.GridId = list[i].GridId;
				item.ConfigId = list[i].RaceId;
				cmd.Grids.Add(item);
				// One log line is written per grid, inside the loop.
				Zero.Log.Zero1(string.Format("请求设置家族团宠 configId={0}gridId={1}", item.ConfigId, item.GridId));
			}
			NetUtil.Send(PBProtocol.ReqFamilyPetRace, cmd);
		}

		//请求设置家族团宠列表
		public void ReqFamilyPetRaceList()
		{
			// Asks for the family team pet settings. The reply goes to AckFamilyPetRaceList.
			ProtoVO.ReqFamilyPetRaceList cmd = new ReqFamilyPetRaceList();
			NetUtil.Send(PBProtocol.ReqFamilyPetRaceList, cmd);
			Zero.Log.Zero1("请求设置家族团宠列表 ");
		}

		//返回设置家族团宠结果
		void AckFamilyPetRaceList(ByteBuf buffer)
		{
			ProtoVO.AckFamilyPetRaceList msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckFamilyPetRaceList>(buffer);
			// FamilyMoedl is updated before FAMILY_PET_RACELIST fires. The event has no payload,
			// so listeners read the list from the model.
			HotSingleton<FamilyMoedl>.Ins.UpdatePetRaceList(msg);
			EventID.FAMILY_PET_RACELIST.gameEventNotifyAll();
			Zero.Log.Zero1("收到设置家族团宠的结果");
		}

		//设置家族团宠状态
		public void ReqFamilyPetOpt(int opt, int petId)
		{
			// opt selects the state change for petId.
			ProtoVO.ReqFamilyPetOpt cmd = new ReqFamilyPetOpt();
			cmd.Opt = opt;
			cmd.PetId = petId;
			NetUtil.Send(PBProtocol.ReqFamilyPetOpt, cmd);
			Zero.Log.Zero1(string.Format("请求设置家族团宠状态 opt={0} petId={1}", opt, petId));
		}

		//返回设置家族团宠状态结果
		void AckFamilyPetOpt(ByteBuf buffer)
		{
			ProtoVO.AckFamilyPetOpt msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckFamilyPetOpt>(buffer);
			// The model is updated first, then the same message is broadcast, so listeners can use
			// either.
			HotSingleton<FamilyMoedl>.Ins.UpdatePetOptResult(msg);
			EventID.FAMILY_PET_OPT_UPDATE.gameEventNotifyAll<ProtoVO.AckFamilyPetOpt>(msg);
			Zero.Log.Zero1("收到家族团宠状态设置结果");
		}

		//请求家族成员团宠列表
		public void ReqFamilyPetList()
		{
			// The member list request has no fields.
			ProtoVO.ReqFamilyPetList cmd = new ReqFamilyPetList();
			NetUtil.Send(PBProtocol.ReqFamilyPetList, cmd);
			Zero.Log.Zero1("请求家族成员团宠列表");
		}

		//返回家族成员团宠列表
		void AckFamilyPetList(ByteBuf buffer)
		{
			ProtoVO.AckFamilyPetList msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckFamilyPetList>(buffer);
			// The member list is stored in FamilyMoedl and also broadcast with the message.
			HotSingleton<FamilyMoedl>.Ins.UpdateFamilyPetsList(msg);
			EventID.FAMILY_PET_LIST_UPDATE.gameEventNotifyAll<ProtoVO.AckFamilyPetList>(msg);
			Zero.Log.Zero1("收到家族成员团宠列表");
		}

		//请求家族成员团宠详细信息
		public void ReqFamilyPetInfo(int playerId, int petId)
		{
			// Requests one member's pet, so both the owner's playerId and the petId are needed.
			ProtoVO.ReqFamilyPetInfo cmd = new ReqFamilyPetInfo();
			cmd.PlayerId = playerId;
			cmd.PetId = petId;
			NetUtil.Send(PBProtocol.ReqFamilyPetInfo, cmd);
			Zero.Log.Zero1(string.Format("请求家族成员团宠详细信息 playerId={0} petId={1}", playerId, petId));
		}

		//返回家族成员团宠详细信息
		void AckFamilyPetInfo(ByteBuf buffer)
		{
			ProtoVO.AckFamilyPetInfo msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckFamilyPetInfo>(buffer);
			// The details are only broadcast, not stored, so a listener must be active when they
			// arrive.
			EventID.FAMILY_PET_INFO_UPDATE.gameEventNotifyAll<ProtoVO.AckFamilyPetInfo>(msg);
			Zero.Log.Zero1("收到家族成员团宠详细信息");
		}

		//喂宠物饼干
		public void ReqFamilyPetFeedCookie(int playerId, int petId, int attrId)
		{
			// attrId picks which attribute the cookie feeds, on another player's pet.
			ProtoVO.ReqFamilyPetFeedCookie cmd = new ReqFamilyPetFeedCookie();
			cmd.PlayerId = playerId;
			cmd.PetId = petId;
			cmd.AttrId = attrId;
			NetUtil.Send(PBProtocol.ReqFamilyPetFeedCookie, cmd);
			Zero.Log.Zero1(string.Format("请求喂宠物饼干 playerId={0} petId={1} attrId={2}", playerId, petId, attrId));
		}

		//收到喂宠物饼干结果
		void AckFamilyPetFeedCookie(ByteBuf buffer)
		{
			ProtoVO.AckFamilyPetFeedCookie msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckFamilyPetFeedCookie>(buffer);
			// The feed result is stored and then broadcast, in the same order as the other family
			// handlers.
			HotSingleton<FamilyMoedl>.Ins.UpdateFeedCookieResult(msg);
			EventID.FAMILY_PET_FEED_COOKIE_UPDATE.gameEventNotifyAll<ProtoVO.AckFamilyPetFeedCookie>(msg);
			Zero.Log.Zero1("收到喂宠物饼干结果");
		}

		#endregion

		#region 宠物天赋技能协议
		//返回宠物学习天赋技能协议
		void ResAckPetLearnTalentSkill(ByteBuf buffer)
		{
			ProtoVO.AckPetLearnTalentSkill msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetLearnTalentSkill>(buffer);
			// A learn failure shows the error tip for its code. No event is raised on success or
			// failure.
			if (msg.Code != 0)
			{
				BrinoVex.HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
			}
			Zero.Log.Zero1("收到宠物学习天赋技能结果返回");
		}

		//返回宠物升级天赋技能的结果
		void ResAckPetUpgradeTalentSkill(ByteBuf buffer)
		{
			ProtoVO.AckPetUpgradeTalentSkill msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetUpgradeTalentSkill>(buffer);
			// The tip shows only on a non-zero code, but PetTalentSkillUpLevel_Update fires in
			// every case, so listeners must check Code themselves.
			if (msg.Code != 0)
			{
				BrinoVex.HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
			}
			EventID.PetTalentSkillUpLevel_Update.gameEventNotifyAll<ProtoVO.AckPetUpgradeTalentSkill>(msg);
			Zero.Log.Zero1("收到宠物升级天赋技能的结果");
		}

		//返回宠物天赋技能提品的结果
		void ResAckPetQualityTalentSkill(ByteBuf buffer)
		{
			ProtoVO.AckPetQualityTalentSkill msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetQualityTalentSkill>(buffer);
			Zero.Log.Zero1("收到宠物天赋技能提品的结果code=" + msg.Code.ToString());
			// Only code 5 shows a tip and stops. Every other code, including other non-zero ones,
			// raises PetTalentSkillLiftQuality_Update without a tip.
			if (msg.Code == 5)
			{
				BrinoVex.HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
				return;
			}
			EventID.PetTalentSkillLiftQuality_Update.gameEventNotifyAll<ProtoVO.AckPetQualityTalentSkill>(msg);
		}

		//提取宠物身上的天赋技能的结果
		void ResAckPetTakeOffTalentSkill(ByteBuf buffer)
		{
			// The take-off reply is decoded and logged. Nothing else reacts to it here.
			ProtoVO.AckPetTakeOffTalentSkill msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetTakeOffTalentSkill>(buffer);
			Zero.Log.Zero1("收到提取宠物身上的天赋技能的结果");
		}

		//从技能传承书上领悟天赋技能的结果
		void ResAckPetComprehendTalentSkill(ByteBuf buffer)
		{
			ProtoVO.AckPetComprehendTalentSkill msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetComprehendTalentSkill>(buffer);
			// Like the upgrade handler, this shows a tip on a non-zero code and still raises the
			// event every time.
			if (msg.Code != 0)
			{
				BrinoVex.HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
			}
			EventID.PetComprehendTalentSkill_Update.gameEventNotifyAll<ProtoVO.AckPetComprehendTalentSkill>(msg);
			Zero.Log.Zero1("收到从技能传承书上领悟天赋技能的结果");
		}

		//删除宠物技能.天赋，技能通用
		void ResAckPetTalentSkillRemove(ByteBuf buffer)
		{
			// Only logged. Updates after a removal must come from other messages.
			ProtoVO.AckPetTalentSkillRemove msg = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckPetTalentSkillRemove>(buffer);
			Zero.Log.Zero1("收到宠物技能删除结果");
		}

		//请求宠物学习天赋技能
		public void ReqPetLearnTalentSkill(int petId, int talentSkillId)
		{
			// The AckPetLearnTalentSkill handler registered in Init processes the answer.
			ProtoVO.ReqPetLearnTalentSkill cmd = new ProtoVO.ReqPetLearnTalentSkill();
			cmd.PetId = petId;
			cmd.TalentSkillId = talentSkillId;
			NetUtil.Send(PBProtocol.ReqPetLearnTalentSkill, cmd);
			Zero.Log.Zero1("请求宠物学习天赋技能petId=" + petId.ToString() + " talentSkillId=" + talentSkillId.ToString());
		}

		//请求宠物升级天赋技能
		public void ReqPetUpgradeTalentSkill(int petId, int talentSkillId)
		{
			// Upgrade request. The reply handler raises its event even on error codes.
			ProtoVO.ReqPetUpgradeTalentSkill cmd = new ProtoVO.ReqPetUpgradeTalentSkill();
			cmd.PetId = petId;
			cmd.TalentSkillId = talentSkillId;
			NetUtil.Send(PBProtocol.ReqPetUpgradeTalentSkill, cmd);
			Zero.Log.Zero1("请求宠物升级天赋技能petId=" + petId.ToString() + " talentSkillId=" + talentSkillId.ToString());
		}

		//请求宠物天赋技能提品
		public void ReqPetQualityTalentSkill(int petId, int talentSkillId)
		{
			// Quality request. Only code 5 in its reply is treated as a tip-only failure.
			ProtoVO.ReqPetQualityTalentSkill cmd = new ProtoVO.ReqPetQualityTalentSkill();
			cmd.PetId = petId;
			cmd.TalentSkillId = talentSkillId;
			NetUtil.Send(PBProtocol.ReqPetQualityTalentSkill, cmd);
			Zero.Log.Zero1("请求宠物天赋技能提品petId=" + petId.ToString() + " talentSkillId=" + talentSkillId.ToString());
		}

		//请求提取宠物身上的天赋技能
		public void ReqPetTakeOffTalentSkill(int petId, int talentSkillId)
		{
			// The take-off reply handler only logs.
			ProtoVO.ReqPetTakeOffTalentSkill cmd = new ProtoVO.ReqPetTakeOffTalentSkill();
			cmd.PetId = petId;
			cmd.TalentSkillId = talentSkillId;
			NetUtil.Send(PBProtocol.ReqPetTakeOffTalentSkill, cmd);
			Zero.Log.Zero1("请求提取宠物身上的天赋技能petId=" + petId.ToString() + " talentSkillId=" + talentSkillId.ToString());
		}

		//请求从技能传承书上领悟天赋技能
		public void ReqPetComprehendTalentSkill(int petId, int goodId, int eatenPetId, int gridId)
		{
			// Four ids are sent: the pet learning, the book item, a consumed pet and the target
			// grid.
			ProtoVO.ReqPetComprehendTalentSkill cmd = new ProtoVO.ReqPetComprehendTalentSkill();
			cmd.PetId = petId;
			cmd.GoodId = goodId;
			cmd.EatenPetId = eatenPetId;
			cmd.GridId = gridId;
			NetUtil.Send(PBProtocol.ReqPetComprehendTalentSkill, cmd);
			Zero.Log.Zero1("请求从技能传承书上领悟天赋技能petId=" + petId.ToString() + " goodId=" + goodId.ToString() +
				" eatenPetId=" + eatenPetId.ToString() + " gridId=" + gridId.ToString());
		}

		//请求解锁天赋技能的格子
		public void ReqPetTalentSkillUnlock(int petId)
		{
			// Init registers no reply for unlocking a talent grid.
			ProtoVO.ReqPetTalentSkillUnlock cmd = new ProtoVO.ReqPetTalentSkillUnlock();
			cmd.PetId = petId;
			NetUtil.Send(PBProtocol.ReqPetTalentSkillUnlock, cmd);
			Zero.Log.Zero1("请求解锁宠物天赋技能petId=" + petId.ToString());
		}

		//请求删除宠物技能或者天赋.通用的协议
		public void ReqPetTalentSkillRemove(int petId, int talentSkillId)
		{
			// The same protocol removes both skills and talents, per the comment above. Its reply
			// is only logged.
			ProtoVO.ReqPetTalentSkillRemove cmd = new ProtoVO.ReqPetTalentSkillRemove();
			cmd.PetId = petId;
			cmd.TalentSkillId = talentSkillId;
			NetUtil.Send(PBProtocol.ReqPetTalentSkillRemove, cmd);
			Zero.Log.Zero1("请求删除宠物天赋技能petId=" + petId.ToString() + " talentSkillId=" + talentSkillId.ToString());
		}

		#endregion
	}
}
