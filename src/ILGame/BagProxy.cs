/*
 * Handles the client side of item storage on the game TCP connection: the bag, the storehouse, the
 * world storehouse, equipped items, pet equipment and the temporary inventory. Public Req methods
 * build a protobuf request, copy their arguments into it and send it on TcpType.TcpGame. Init
 * binds each reply protocol to a private handler, and Destroy unbinds every one of them. Handlers
 * that carry state deserialize the reply with HotProtobufSerializer, hand it to BagModel.Ins and
 * then raise an EventID notification so listeners can refresh. Handlers that carry only a result
 * code show an error tip when the code is not SUCCESS.
 */
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;
namespace ILGame {
	/// <summary>
	/// The class declares no fields of its own. All item state it touches lives in BagModel.Ins,
	/// and this class changes that state only from its reply handlers.
	/// </summary>
	public class BagProxy : BaseProxy {
		/// <summary>
		/// Binds each reply protocol id to its handler. Every Add here has a matching Remove in
		/// Destroy, so a new reply type must be added in both places to be unbound on teardown.
		/// </summary>
		public override void Init()
		{/*背包*/
			/*背包更新*/
			Add (TcpType.TcpGame, (int)PBProtocol.AckUpdateBag, onAckUpdateBag);
			/*仓库更新*/
			Add (TcpType.TcpGame, (int)PBProtocol.AckUpdateStoreHouse, onAckUpdateStoreHouse);
			/*世界仓库更新*/
			Add (TcpType.TcpGame, (int)PBProtocol.AckUpdateWorldStoreHouse, onAckUpdateWorldStoreHouse);
			/* 删除背包物品 */
			Add (TcpType.TcpGame, (int)PBProtocol.AckDelBagItem, onAckDelBagItem);
			/* 删除仓库物品 */
			Add (TcpType.TcpGame, (int)PBProtocol.AckDelStoreHouseItem, onAckDelStoreHouseItem);
			/* 删除世界仓库物品 */
			Add(TcpType.TcpGame, (int)PBProtocol.AckDelWorldStoreHouseItem, onAckDelWorldStoreHouseItem);
			/* 已使用物品 */
			Add (TcpType.TcpGame, (int)PBProtocol.AckUpdateUsed, onAckUpdateUsed);
			/* 删除已使用的物品 */
			Add (TcpType.TcpGame, (int)PBProtocol.AckDelUsedItem, onAckDelUsedItem);
			/*宠物装备更新*/
			Add (TcpType.TcpGame, (int)PBProtocol.AckUpdatePetEquip, onAckUpdatePetEquip);
			/*宠物装备卸下*/
			Add (TcpType.TcpGame, (int)PBProtocol.AckDelPetEquip, onAckDelPetEquip);
			/*物品操作*/
			Add (TcpType.TcpGame, (int)PBProtocol.AckSellItem, onAckSellItem);
			// Action replies such as use, sort, shift, delete, compose, resolve, put-on, put-down
			// and magic-item mostly just report a result code. The capacity replies are the
			// exception, because they also update BagModel counters.
			Add (TcpType.TcpGame, (int)PBProtocol.AckUseItem, onAckUseItem);
			Add (TcpType.TcpGame, (int)PBProtocol.AckAddBagCapacity, onAckAddBagCapacity);
			Add (TcpType.TcpGame, (int)PBProtocol.AckAddStoreHouseCapacity, onAckAddStoreHouseCapacity);
			Add(TcpType.TcpGame, (int)PBProtocol.AckAddWorldStoreHouseCapacity, onAckAddWorldStoreHouseCapacity);
			Add (TcpType.TcpGame, (int)PBProtocol.AckSortOutItem, onAckSortOutItem);/*物品整理*/
			Add (TcpType.TcpGame, (int)PBProtocol.AckShiftItem, onAckShiftItem);/*物品转移*/
			Add(TcpType.TcpGame, (int)PBProtocol.AckShiftWorldItem, onAckShiftWorldItem);/*世界仓库物品转移*/
			Add (TcpType.TcpGame, (int)PBProtocol.AckDeleteItem, onAckDeleteItem);
			Add (TcpType.TcpGame, (int)PBProtocol.AckComposeItem, onAckComposeItem);
			Add (TcpType.TcpGame, (int)PBProtocol.AckResolveItem, onAckResolveItem);
			Add (TcpType.TcpGame, (int)PBProtocol.AckPutOnItem, onAckPutOnItem);
			Add (TcpType.TcpGame, (int)PBProtocol.AckPutDownItem, onAckPutDownItem);
			Add (TcpType.TcpGame, (int)PBProtocol.AckUseMagicItem, onAckUseMagicItem);
			/*一键合成*/
			Add (TcpType.TcpGame, (int)PBProtocol.AckComposeItemAkey, onAckComposeItemAkey);
            /*临时物品栏*/
            Add(TcpType.TcpGame, (int)PBProtocol.AckTemporaryInventory, AckTemporaryInventory);
            /*拾取临时物品*/
            Add(TcpType.TcpGame, (int)PBProtocol.AckGetBackTemporaryGood, AckGetBackTemporaryGood);
            /*解绑道具返回*/
			Add(TcpType.TcpGame, (int)PBProtocol.AckUnBindItem2, AckUnBindItem2);
        }
		/// <summary>
		/// Unbinds by connection type and protocol id alone, so no handler reference is needed. The
		/// list mirrors Init one to one.
		/// </summary>
		public override void Destroy()
		{/*背包*/
			/*背包更新*/
			Remove (TcpType.TcpGame, (int)PBProtocol.AckUpdateBag);
			/*仓库更新*/
			Remove (TcpType.TcpGame, (int)PBProtocol.AckUpdateStoreHouse);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckUpdateWorldStoreHouse);
			/* 删除背包物品 */
			Remove (TcpType.TcpGame, (int)PBProtocol.AckDelBagItem);
			/* 删除仓库物品 */
			Remove (TcpType.TcpGame, (int)PBProtocol.AckDelStoreHouseItem);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckDelWorldStoreHouseItem);
			/* 已使用物品 */
			Remove (TcpType.TcpGame, (int)PBProtocol.AckUpdateUsed);
			/* 删除已使用的物品 */
			Remove (TcpType.TcpGame, (int)PBProtocol.AckDelUsedItem);
			/*宠物装备更新*/
			Remove (TcpType.TcpGame, (int)PBProtocol.AckUpdatePetEquip);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckDelPetEquip);
			/*物品操作*/
			Remove (TcpType.TcpGame, (int)PBProtocol.AckSellItem);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckUseItem);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckAddBagCapacity);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckAddStoreHouseCapacity);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckAddWorldStoreHouseCapacity);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckSortOutItem);/*物品整理*/
			Remove (TcpType.TcpGame, (int)PBProtocol.AckShiftItem);/*物品转移*/
			Remove(TcpType.TcpGame, (int)PBProtocol.AckShiftWorldItem);/*世界仓库物品转移*/
			Remove (TcpType.TcpGame, (int)PBProtocol.AckDeleteItem);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckComposeItem);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckResolveItem);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckPutOnItem);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckPutDownItem);
			Remove (TcpType.TcpGame, (int)PBProtocol.AckUseMagicItem);
			/*一键合成*/
			Remove (TcpType.TcpGame, (int)PBProtocol.AckComposeItemAkey);
            /*临时物品栏*/
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTemporaryInventory);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckGetBackTemporaryGood);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckUnBindItem2);
        }
		/*物品操作*/
		public void ReqSellItem(int id, int index, int count)
		{
			// This request does not go through NetUtil.Send. It is serialized with
			// ProtobufSerializer, with the true flag passed through as is, and the resulting
			// buffer is sent straight through TcpNetworkMgr.
			ReqSellItem reqItem = new ReqSellItem ();
			reqItem.Id = id;
			reqItem.Index = index;
			reqItem.Count = count;
			ByteBuf buf = ProtobufSerializer.Serialize ((int)PBProtocol.ReqSellItem, true, reqItem);
			TcpNetworkMgr.Ins.Send (TcpType.TcpGame, buf);
		}

        /// <summary>
        /// 使用物品
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_index"></param>
        /// <param name="_count"></param>
        /// <param name="_roleId"></param>
        /// <param name="_petId"></param>
        public void ReqUseItem(int _id, int _index, int _count, int _roleId = 0, int _petId = 0, ProtoVO.ItemUseParam useParam = null)
		{
			// RoleId and PetId go out as 0 unless the caller supplies them. The reply only reports
			// a result code, via onAckUseItem.
			ReqUseItem reqItem = new ReqUseItem ();
			reqItem.Id = _id;
			reqItem.Index = _index;
			reqItem.Count = _count;
			reqItem.RoleId = _roleId;
			reqItem.PetId = _petId;
            // Param is assigned only when the caller gives one, so otherwise the message keeps the
            // field's default.
            if (null != useParam)
            {
				reqItem.Param = useParam;
            }
			NetUtil.Send<ReqUseItem> (PBProtocol.ReqUseItem, reqItem);
			Log.Zero2("请求使用物品++++++++++++"+_index);
		}
        /// <summary>
        /// req解绑绑定道具
        /// </summary>
        /// <param name="itemIndex"></param>
        public void ReqUnBindItem(int itemIndex)
        {
			// Sends only the slot index. ReqUnBindItem2 below is the variant that also sends a
			// count.
			ReqUnBindItem reqItem = new ReqUnBindItem();
            reqItem.Index = itemIndex;
            NetUtil.Send<ReqUnBindItem>(PBProtocol.ReqUnBindItem, reqItem);
        }
        public void ReqAddBagCapacity()
        {
			// The request has no fields. The reply, onAckAddBagCapacity, updates the bag counters
			// in BagModel and raises BagList_Update.
			ReqAddBagCapacity reqItem = new ReqAddBagCapacity ();
			NetUtil.Send<ReqAddBagCapacity> (PBProtocol.ReqAddBagCapacity, reqItem);
		}

		public void ReqAddStoreHouseCapacity()
		{
			// The request has no fields. The reply, onAckAddStoreHouseCapacity, updates the
			// storehouse counters and raises StoreHouse_Update.
			ReqAddStoreHouseCapacity reqItem = new ReqAddStoreHouseCapacity ();
			NetUtil.Send<ReqAddStoreHouseCapacity> (PBProtocol.ReqAddStoreHouseCapacity, reqItem);
		}

		public void ReqSortOutItem(int sortType)
		{
			// sortType is forwarded unchanged, and the only client-side reaction is an error tip
			// from onAckSortOutItem.
			ReqSortOutItem reqItem = new ReqSortOutItem ();
			reqItem.SortType = sortType;
			NetUtil.Send<ReqSortOutItem> (PBProtocol.ReqSortOutItem, reqItem);
		}

		public void ReqShiftItem(int type, int index)
		{
			// Moves one slot. ReqShiftWorldItem below moves several indexes in a single message.
			ReqShiftItem reqItem = new ReqShiftItem ();
			reqItem.ShiftType = type;  /* 0表示从仓库到背包，1表示从背包到仓库 */
			reqItem.Index = index;
			NetUtil.Send<ReqShiftItem> (PBProtocol.ReqShiftItem, reqItem);
		}

		/// <summary>
		/// Two checks run before anything is sent. During battle, tip 73013 is shown and nothing is
		/// sent. For a character with Transmigration 0 whose Level is below
		/// ConfigAllControlVO.abandonLv, a notice window opens, and the send happens only from the
		/// callback passed to it. For example, with abandonLv 30, a level-12 character at
		/// transmigration 0 gets the window. A level-35 character, or any character with
		/// transmigration 1, sends at once.
		/// </summary>
		public void ReqDeleteItem(int index, int count)
		{
			if (SettingModel.Ins.returnIsBattle ())
			{
				TipsMgr.Ins.ShowLanguageTips(73013);
				return;
			}
			if(PlayerModel.Ins.PlayerData.Transmigration == 0 && PlayerModel.Ins.PlayerData.Level < ConfigAllControlVO.abandonLv)
            {
				TipsMgr.Ins.OpenNoticeConfirmWindow(101001,()=> {
					ReqDeleteItemSend(index, count);
                });
				// This return keeps the request from going out here and then again when the
				// window's callback runs.
				return;
            }
			ReqDeleteItemSend(index, count);
		}

		/// <summary>
		/// Starts from the character's map position and asks the scene manager for a drop point.
		/// The request is sent only inside that asynchronous callback, so it may go out after this
		/// method has returned.
		/// </summary>
		private void ReqDeleteItemSend(int index, int count)
        {
			int x = ((GameStone.ThingBase)GlobalMgr.playerMgr.Character).pox;
			int y = ((GameStone.ThingBase)GlobalMgr.playerMgr.Character).poy;
			// Position values of 0 or below are raised to 1 before the query. For example, pox 0
			// and poy 5 are queried as (1, 5).
			x = x <= 0 ? 1 : x;
			y = y <= 0 ? 1 : y;
			GlobalMgr.sceneMgr.getDropItemPoint(x, y, (cbX, cbY, isCanDrop) =>
			{
				// Only isCanDrop == 1 sends the request, using the coordinates the callback
				// returns rather than the character's own. Any other value shows tip 71210 and
				// sends nothing.
				if (isCanDrop == 1)
				{
					ReqDeleteItem reqItem = new ReqDeleteItem();
					reqItem.Index = index;
					reqItem.Count = count;
					//获取掉落坐标
					reqItem.X = cbX;
					reqItem.Y = cbY;
					NetUtil.Send<ReqDeleteItem>(PBProtocol.ReqDeleteItem, reqItem);
				}
				else
				{
					TipsMgr.Ins.ShowLanguageTips(71210);
				}
			});
		}

        public void ReqOperateItem(int type, List<int> indexList)
        {
		}

        /// <summary>
        /// 物品合成
        /// </summary>
        /// <param name="bagItems"></param>
        /// <param name="targetItem"></param>
        public void ReqComposeItem(List<BagItem> bagItems, int targetItem)
		{
			// vo is used only for the number of entries in its compound list.
			ConfigItemCompoundVO vo = ConfigItemCompoundMgr.Ins.getVO(targetItem);
			ReqComposeItem reqItem = new ReqComposeItem ();
			reqItem.ItemId = targetItem;
			// The number of ids sent is the smaller of vo.compound.Count and bagItems.Count. For
			// example, with 3 compound entries, passing 2 items sends two ids and passing 5 items
			// sends the first three. Only each item's ConfigId is sent, not its slot index.
			for (int i = 0; i < vo.compound.Count; i++)
            {
                if (bagItems.Count > i)
                {
					int id = bagItems[i].ConfigId;
					reqItem.MainItemList.Add(id);
				}
			}
			NetUtil.Send<ReqComposeItem> (PBProtocol.ReqComposeItem, reqItem);
		}

		public void ReqComposeItemAKey(int id)
		{
			// Sends only the target item id. Its reply, like that of the normal compose request,
			// raises BagComposeUpdate on success.
			ReqComposeItemAKey reqItem = new ReqComposeItemAKey ();
			reqItem.ItemId = id;
			NetUtil.Send<ReqComposeItemAKey> (PBProtocol.ReqComposeItemAkey, reqItem);
		}

		public void ReqResolveItem(int index, int count)
		{
			// The reply, onAckResolveItem, only shows an error tip when the code is not SUCCESS.
			ReqResolveItem reqItem = new ReqResolveItem ();
			reqItem.Index = index;
			reqItem.Count = count;
			NetUtil.Send<ReqResolveItem> (PBProtocol.ReqResolveItem, reqItem);
		}

		public void ReqPutOnItem(int id, int index)
		{
			// Putting on and taking off equipment are both blocked in battle with the same tip,
			// 520294, before any message is built.
			if (SettingModel.Ins.returnIsBattle ())
			{
				TipsMgr.Ins.ShowLanguageTips(520294);
				return;
			}
			ReqPutOnItem reqItem = new ReqPutOnItem ();
			reqItem.Index = index;
			reqItem.Id = id;
			NetUtil.Send<ReqPutOnItem> (PBProtocol.ReqPutOnItem, reqItem);
			Log.Zero2("请求穿戴装备++++++++++++" + id + " index=" + index);
		}

		public void ReqPutDownItem(int pos)
		{
			// The same battle check as ReqPutOnItem. pos identifies the equipped slot rather than
			// a bag index.
			if (SettingModel.Ins.returnIsBattle ())
			{
				TipsMgr.Ins.ShowLanguageTips(520294);
				return;
			}
			ReqPutDownItem reqItem = new ReqPutDownItem ();
			reqItem.Pos = pos;
			NetUtil.Send<ReqPutDownItem> (PBProtocol.ReqPutDownItem, reqItem);
			Log.Zero2 ("请求卸下装备++++++++++++" + pos);
		}

        public void ReqUseMagicItem(int index, int player, int pet)
        {
			// Blocked in battle with tip 70011. player and pet are copied into RoleId and PetId.
			if (SettingModel.Ins.returnIsBattle ())
			{
				TipsMgr.Ins.ShowLanguageTips(70011);
				return;
			}
			ReqUseMagicItem reqItem = new ReqUseMagicItem ();
			reqItem.Index = index;
			reqItem.RoleId = player;
			reqItem.PetId = pet;
			NetUtil.Send<ReqUseMagicItem> (PBProtocol.ReqUseMagicItem, reqItem);
		}

		public void ReqRemoveExpiredItem(int id)
		{
			// The item is identified here by id rather than by slot index, unlike the other item
			// requests.
			ReqRemoveExpiredItem reqItem = new ReqRemoveExpiredItem ();
			reqItem.Id = id;
			NetUtil.Send<ReqRemoveExpiredItem> (PBProtocol.ReqRemoveExpiredItem, reqItem);
			Log.Zero1("请求删除背包过期物品id="+id);
		}

		private void onAckAddBagCapacity(ByteBuf buffer)
		{
			// The model is updated before the event fires, so listeners of BagList_Update read the
			// new capacity.
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckAddBagCapacity> (buffer);
			BagModel.Ins.UpdateBagCounter (data);
			EventID.BagList_Update.gameEventNotifyAll ();
		}

		private void onAckAddStoreHouseCapacity(ByteBuf buffer)
		{
			// The storehouse counters are updated first, then StoreHouse_Update is raised for
			// listeners.
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckAddStoreHouseCapacity> (buffer);
			BagModel.Ins.UpdateStoreHouseCounter (data);
			EventID.StoreHouse_Update.gameEventNotifyAll ();
		}

		private void onAckUpdateBag(ByteBuf buffer)
		{
			// The logged number is the sum of the reply's props and equips lists. For example, 10
			// props and 4 equips log 14.
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckUpdateBag> (buffer);
			BagModel.Ins.UpdateBag (data);
			EventID.BagList_Update.gameEventNotifyAll ();
			Log.Zero1 ("背包更新++++++++++++" + (data.Props.Count + data.Equips.Count));
		}

		private void onAckUpdateStoreHouse(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckUpdateStoreHouse> (buffer);
			BagModel.Ins.UpdateStoreHouse (data);
			EventID.StoreHouse_Update.gameEventNotifyAll ();
		}

		private void onAckDelBagItem(ByteBuf buffer)
		{
			// The deletion is applied to BagModel before BagList_Update fires, in the same order
			// as the update handler.
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckDelBagItem> (buffer);
			BagModel.Ins.DelBagItem (data);
			EventID.BagList_Update.gameEventNotifyAll ();
			Log.Zero1 ("删除背包中的物品++++++++++++");
		}

		private void onAckDelStoreHouseItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckDelStoreHouseItem> (buffer);
			BagModel.Ins.DelStoreHouseItem (data);
			EventID.StoreHouse_Update.gameEventNotifyAll ();
		}

		private void onAckUpdateUsed(ByteBuf buffer)
		{
			// Used items are reported through EquipList_Update, not BagList_Update.
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckUpdateUsed> (buffer);
			BagModel.Ins.UpdateUsed (data);
			EventID.EquipList_Update.gameEventNotifyAll ();
			Log.Zero1 ("更新已使用的道具列表++++++++++++" + data.Equips.Count);
		}

		private void onAckUpdatePetEquip(ByteBuf buffer)
		{
			// Pet equipment has its own event, PetEquipList_Update, which is raised by both this
			// handler and onAckDelPetEquip.
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckUpdatePetEquip> (buffer);
			BagModel.Ins.UpdateUsedPetEquip (data);
			EventID.PetEquipList_Update.gameEventNotifyAll ();
		}

		private void onAckDelUsedItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckDelUsedItem> (buffer);
			BagModel.Ins.DelUsedItem (data);
			EventID.EquipList_Update.gameEventNotifyAll ();
		}

		private void onAckDelPetEquip(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckDelPetEquip> (buffer);
			BagModel.Ins.DelUsedPetEquipItem (data);
			EventID.PetEquipList_Update.gameEventNotifyAll ();
		}

		private void onAckSellItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckSellItem> (buffer);
			// This reply only reports a result code. When the code is not SUCCESS, an error tip is
			// shown, and on success nothing happens here.
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
		}

		private void onAckUseItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckUseItem> (buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
		}

		private void onAckSortOutItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckSortOutItem> (buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
		}

		private void onAckShiftItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckShiftItem> (buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
		}

		private void onAckDeleteItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckDeleteItem> (buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
		}

		private void onAckOperateItem(ByteBuf buffer)
		{
			
		}

		private void onAckComposeItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckComposeItem> (buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
			// Listeners of BagComposeUpdate are notified only after a SUCCESS code, never after a
			// failure.
			EventID.BagComposeUpdate.gameEventNotifyAll ();
		}

		private void onAckComposeItemAkey(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckComposeItemAKey>(buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
			EventID.BagComposeUpdate.gameEventNotifyAll();
		}

		private void onAckResolveItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckResolveItem> (buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
		}

		private void onAckPutDownItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckPutDownItem> (buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
		}

		private void onAckPutOnItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckPutOnItem> (buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
		}

		private void onAckUseMagicItem(ByteBuf buffer)
		{
			var data = BrinoVex.HotProtobufSerializer.Deserialize<AckUseMagicItem> (buffer);
			if (data.Code != (int)ProtoErrorCode.SUCCESS)
			{
				TipsMgr.Ins.ShowErrorTips(data.Code);
				return;
			}
		}

        public void ReqTemporaryInventory()
        {
            // The request is empty. The contents arrive through AckTemporaryInventory.
            ReqTemporaryInventory reqItem = new ReqTemporaryInventory();
            NetUtil.Send<ReqTemporaryInventory>(PBProtocol.ReqTemporaryInventory, reqItem);
        }

        void AckTemporaryInventory(ByteBuf buffer)
        {
            // The reply's GoodList is passed whole to BagModel.UpdateFoundData, and then
            // Found_Item_Update is raised.
            var data = BrinoVex.HotProtobufSerializer.Deserialize<AckTemporaryInventory>(buffer);
            BagModel.Ins.UpdateFoundData(data.GoodList);
            EventID.Found_Item_Update.gameEventNotifyAll();
        }

        /// <summary>
        /// 拾取临时背包物品
        /// </summary>
        /// <param name="foundItemId"></param>
        public void ReqGetBackTemporaryGood(int foundItemId)
        {
            // foundItemId identifies the entry in the temporary inventory, not a bag slot.
            ReqGetBackTemporaryGood reqItem = new ReqGetBackTemporaryGood();
            reqItem.Id = foundItemId;
            NetUtil.Send<ReqGetBackTemporaryGood>(PBProtocol.ReqGetBackTemporaryGood, reqItem);
        }

        private void AckGetBackTemporaryGood(ByteBuf buffer)
        {
            // The entry removed is the id carried in the reply, not the id that was requested.
            var data = BrinoVex.HotProtobufSerializer.Deserialize<AckGetBackTemporaryGood>(buffer);
            BagModel.Ins.RemoveFoundItem(data.Id);
            EventID.Found_Item_Update.gameEventNotifyAll();
        }
        /// <summary>
        /// req解绑绑定道具
        /// </summary>
        /// <param name="index"></param>
        /// <param name="num"></param>
        public void ReqUnBindItem2(int index, int num)
        {
            // num is the quantity to unbind from the stack at index.
            ReqUnBindItem2 reqItem = new ReqUnBindItem2();
            reqItem.Index = index;
            reqItem.Num = num;
            NetUtil.Send<ReqUnBindItem2>(PBProtocol.ReqUnBindItem2, reqItem);
        }

        /// <summary>
        /// ack解绑绑定道具
        /// </summary>
        /// <param name="buffer"></param>
        void AckUnBindItem2(ByteBuf buffer)
        {
            var data = BrinoVex.HotProtobufSerializer.Deserialize<AckUnBindItem2>(buffer);
            // Only a SUCCESS code raises Unbind_Item_Succ. Any other code leads to no tip or event
            // from this handler.
            if ((ProtoErrorCode)data.Code == ProtoErrorCode.SUCCESS)
            {
                EventID.Unbind_Item_Succ.gameEventNotifyAll();
            }
        }

        //世界物品转移
        public void ReqShiftWorldItem(int type, List<int> index)
        {
            ReqShiftWorldItem reqItem = new ReqShiftWorldItem();
            reqItem.ShiftType = type;  /* 0表示从世界仓库到背包，1表示从背包到世界仓库 */
            // Every index in the caller's list is added to the request's repeated field, so one
            // message covers several slots.
            reqItem.Index.AddRange(index);
            NetUtil.Send<ReqShiftWorldItem>(PBProtocol.ReqShiftWorldItem, reqItem);
        }

        private void onAckShiftWorldItem(ByteBuf buffer)
        {
            var data = BrinoVex.HotProtobufSerializer.Deserialize<AckShiftWorldItem>(buffer);
            if (data.Code != (int)ProtoErrorCode.SUCCESS)
            {
                TipsMgr.Ins.ShowErrorTips(data.Code);
                return;
            }
        }

        public void ReqAddWorldStoreHouseCapacity()
        {
            // The request has no fields. The reply updates the world storehouse counters and
            // raises WorldStoreHouse_Update.
            ReqAddWorldStoreHouseCapacity reqItem = new ReqAddWorldStoreHouseCapacity();
            NetUtil.Send<ReqAddWorldStoreHouseCapacity>(PBProtocol.ReqAddWorldStoreHouseCapacity, reqItem);
        }

        private void onAckAddWorldStoreHouseCapacity(ByteBuf buffer)
        {
            // Counters are updated before WorldStoreHouse_Update fires, so listeners read the new
            // capacity.
            var data = BrinoVex.HotProtobufSerializer.Deserialize<AckAddWorldStoreHouseCapacity>(buffer);
            BagModel.Ins.UpdateWorldStoreHouseCounter(data);
            EventID.WorldStoreHouse_Update.gameEventNotifyAll();
        }

        private void onAckUpdateWorldStoreHouse(ByteBuf buffer)
        {
            // The world storehouse has its own event, which is raised after the model update by
            // this handler, the capacity handler and the delete handler.
            var data = BrinoVex.HotProtobufSerializer.Deserialize<AckUpdateWorldStoreHouse>(buffer);
            BagModel.Ins.UpdateWorldStoreHouse(data);
            EventID.WorldStoreHouse_Update.gameEventNotifyAll();
        }

        private void onAckDelWorldStoreHouseItem(ByteBuf buffer)
        {
            // The deletion is applied to BagModel first, and then WorldStoreHouse_Update is
            // raised.
            var data = BrinoVex.HotProtobufSerializer.Deserialize<AckDelWorldStoreHouseItem>(buffer);
            BagModel.Ins.DelWorldStoreHouseItem(data);
            EventID.WorldStoreHouse_Update.gameEventNotifyAll();
        }
    }
}
