/*
 * Sends smithing, cuisine and mythology-equipment requests to the game server and turns its
 * replies into game events or windows. Each request method fills a protobuf message, serializes it
 * with a numeric message id and encoding on, and sends it on the TcpGame channel through the
 * TcpNetworkMgr singleton. Init binds five reply ids to handlers and Destroy unbinds the same
 * five. Strengthen and cuisine replies are wrapped in SmithingProxyTypeData and raised on the
 * single Smithing_Update event, so listeners tell them apart by Type. The mythology lottery and
 * upgrade handlers show an error tip for a nonzero Code and raise their own events otherwise.
 */
using System.Collections.Generic;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
	/// <summary>
	/// Pairs a decoded reply with a tag that names its kind, so one Smithing_Update event can carry
	/// different reply types. A listener checks Type before casting Obj.
	/// </summary>
	public class SmithingProxyTypeData
	{
		private object obj;

		private SmithingProxyUpdateDataType type;

		public object Obj => obj;

		public SmithingProxyUpdateDataType Type => type;

		/// <summary>
		/// Stores both values as given. Only read-only properties expose them, so an instance
		/// cannot change after it is built.
		/// </summary>
		public SmithingProxyTypeData(object obj, SmithingProxyUpdateDataType type)
		{
			this.obj = obj;
			this.type = type;
		}
	}

	public class SmithingProxy : BaseProxy
	{
		/// <summary>
		/// Only the strengthen, cuisine, feature-inheritance, mythology lottery and mythology
		/// upgrade replies get a handler here. The other requests in this class get no reply
		/// handler from this proxy.
		/// </summary>
		public override void Init()
		{
			Add(TcpType.TcpGame, 1110, ResAckCuisine);
			Add(TcpType.TcpGame, 1102, ResAckStrengthen);
			Add(TcpType.TcpGame, 339, AckEquipFeatureInheritance);
			Add(TcpType.TcpGame, 7702, ResAckMythologyLottery);
			Add(TcpType.TcpGame, 7705, ResAckMythologyUpgrade);
		}

		public override void Destroy()
		{
			Remove(TcpType.TcpGame, 1110);
			Remove(TcpType.TcpGame, 1102);
			Remove(TcpType.TcpGame, 339);
			Remove(TcpType.TcpGame, 7702);
			Remove(TcpType.TcpGame, 7705);
		}

		/// <summary>
		/// The optional arguments default to 0 and stone to null, so a bare ReqStrengthen(configId)
		/// sends zeros and no stones.
		/// </summary>
		public void ReqStrengthen(int configId, List<List<int>> stone = null, int equipCompound = 0, int op = 0, int location = 0)
		{
			ReqStrengthen obj = new ReqStrengthen
			{
				ConfigId = configId,
				EquipCompound = equipCompound,
				Op = op,
				Location = location
			};
			// Each inner list is read as a pair, key at index 0 and value at index 1. An inner
			// list shorter than two throws ArgumentOutOfRangeException, and later indices are
			// ignored. For example, stone [[5, 2], [7, 1]] adds two KeyValueMap entries: key 5
			// with value 2, and key 7 with value 1.
			if (stone != null)
			{
				for (int i = 0; i < stone.Count; i++)
				{
					KeyValueMap item = new KeyValueMap
					{
						AttrKey = stone[i][0],
						AttrValue = stone[i][1]
					};
					obj.Stone.Add(item);
				}
			}
			Log.Zero1("请求强化" + configId);
			ByteBuf msg = ProtobufSerializer.Serialize(1101, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
		}

		private void ResAckStrengthen(ByteBuf byteBuf)
		{
			AckStrengthen data = HotProtobufSerializer.Deserialize<AckStrengthen>(byteBuf);
			// Tagged EquipStrengthen so Smithing_Update listeners can tell it from the cuisine
			// result raised on the same event.
			SmithingProxyTypeData value = new SmithingProxyTypeData(data, SmithingProxyUpdateDataType.EquipStrengthen);
			EventID.Smithing_Update.gameEventNotifyAll(value);
		}

		public void ReqEquipReset(List<int> type, int goodId, int op, List<List<int>> materials, int location = 0)
		{
			ReqEquipReset obj = new ReqEquipReset();
			// A null type list leaves the repeated field empty instead of throwing. Materials use
			// the same index 0 and 1 pair layout as stone in ReqStrengthen.
			if (type != null)
			{
				obj.Type.AddRange(type);
			}
			obj.GoodId = goodId;
			obj.Op = op;
			if (materials != null)
			{
				for (int i = 0; i < materials.Count; i++)
				{
					KeyValueMap item = new KeyValueMap
					{
						AttrKey = materials[i][0],
						AttrValue = materials[i][1]
					};
					obj.Materials.Add(item);
				}
			}
			obj.Location = location;
			Log.Zero1(" GoodId = " + goodId + " op=" + op);
			ByteBuf msg = ProtobufSerializer.Serialize(1105, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
		}

		public void ReqEquipRefine(int equipGoodId, int op, List<List<int>> materials, int options, int location, List<int> lockedIndex)
		{
			ReqEquipRefine obj = new ReqEquipRefine
			{
				EquipGoodId = equipGoodId,
				Op = op,
				Location = location,
				Options = options
			};
			// Null and empty lockedIndex both leave LockedIndex empty. The Count check only skips
			// an AddRange that would add nothing.
			if (lockedIndex != null && lockedIndex.Count > 0)
			{
				obj.LockedIndex.AddRange(lockedIndex);
			}
			if (materials != null)
			{
				for (int i = 0; i < materials.Count; i++)
				{
					KeyValueMap item = new KeyValueMap
					{
						AttrKey = materials[i][0],
						AttrValue = materials[i][1]
					};
					obj.Materials.Add(item);
				}
			}
			Log.Zero1("请求精炼EquipGoodId=" + equipGoodId + " op=" + op + " location=" + location);
			ByteBuf msg = ProtobufSerializer.Serialize(1111, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
		}

		public void ReqJewelInset(int equipGoodId, int jewelGoodId, int location, int op)
		{
			ReqJewelInset obj = new ReqJewelInset
			{
				EquipGoodId = equipGoodId,
				JewelGoodId = jewelGoodId,
				Location = location,
				Op = op
			};
			Log.Zero1("请求镶嵌宝石equipGoodId=" + equipGoodId + " jewelGoodId=" + jewelGoodId + " location=" + location + " op=" + op);
			ByteBuf msg = ProtobufSerializer.Serialize(337, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
		}

		public void ReqJewelCompound(int configId, List<List<int>> materials)
		{
			ReqJewelCompound obj = new ReqJewelCompound
			{
				ConfigId = configId
			};
			// Materials go into the Goods field here, not a Materials field as in the other
			// requests, with the same pair layout.
			if (materials != null)
			{
				for (int i = 0; i < materials.Count; i++)
				{
					KeyValueMap item = new KeyValueMap
					{
						AttrKey = materials[i][0],
						AttrValue = materials[i][1]
					};
					obj.Goods.Add(item);
				}
			}
			Log.Zero1("请求宝石合成id=" + configId);
			ByteBuf msg = ProtobufSerializer.Serialize(336, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
		}

		public void ReqCuisine(int id)
		{
			ReqCuisine obj = new ReqCuisine
			{
				Id = id
			};
			Log.Zero1("请求料理id = " + id);
			ByteBuf msg = ProtobufSerializer.Serialize(1109, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
		}

		private void ResAckCuisine(ByteBuf byteBuf)
		{
			AckCuisine data = HotProtobufSerializer.Deserialize<AckCuisine>(byteBuf);
			Log.Zero1("收到料理结果");
			// Tagged ItemCuisine; the payload is the whole decoded AckCuisine.
			SmithingProxyTypeData value = new SmithingProxyTypeData(data, SmithingProxyUpdateDataType.ItemCuisine);
			EventID.Smithing_Update.gameEventNotifyAll(value);
		}

		/// <summary>
		/// parentEquipId is sent as CostEquipGoodId, and this request is not logged.
		/// </summary>
		public void ReqEquipFeatureInheritance(int equipId, int location, int parentEquipId)
		{
			ReqEquipFeatureInheritance obj = new ReqEquipFeatureInheritance
			{
				EquipGoodId = equipId,
				Location = location,
				CostEquipGoodId = parentEquipId
			};
			ByteBuf msg = ProtobufSerializer.Serialize(338, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
		}

		private void AckEquipFeatureInheritance(ByteBuf byteBuf)
		{
			// Only Code 0 raises Equip_Inheritance_Succ. Any other code produces no event and no
			// error tip, unlike the mythology handlers below.
			if (HotProtobufSerializer.Deserialize<AckEquipFeatureInheritance>(byteBuf).Code == 0)
			{
				EventID.Equip_Inheritance_Succ.gameEventNotifyAll();
			}
		}

		private void ResAckMythologyLottery(ByteBuf buf)
		{
			AckMythologyLottery ackMythologyLottery = HotProtobufSerializer.Deserialize<AckMythologyLottery>(buf);
			// A nonzero Code shows the matching error tip and raises nothing. On 0, the whole ack
			// object is passed as the event argument.
			if (ackMythologyLottery.Code != 0)
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(ackMythologyLottery.Code);
			}
			else
			{
				EventID.EquipArtifactIdentify_Update.gameEventNotifyAll(ackMythologyLottery);
				Log.Zero1("收到神装鉴定结果");
			}
		}

		/// <summary>
		/// isTen is forwarded unchanged as an int, and the log line runs after Send.
		/// </summary>
		public void ReqMythologyLottery(int isTen)
		{
			ReqMythologyLottery obj = new ReqMythologyLottery
			{
				IsTen = isTen
			};
			ByteBuf msg = ProtobufSerializer.Serialize(7701, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
			Log.Zero1("请求神装鉴定 isTen = " + isTen);
		}

		public void ReqMythologyTrain(int mythologyId, int rank, List<List<int>> materials, int location = 0)
		{
			ReqMythologyTrain obj = new ReqMythologyTrain
			{
				MythologyId = mythologyId,
				Rank = rank,
				Location = location
			};
			if (materials != null)
			{
				for (int i = 0; i < materials.Count; i++)
				{
					KeyValueMap item = new KeyValueMap
					{
						AttrKey = materials[i][0],
						AttrValue = materials[i][1]
					};
					obj.Materials.Add(item);
				}
			}
			ByteBuf msg = ProtobufSerializer.Serialize(7703, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
			// The count term guards against null materials, which the loop above also skips.
			Log.Zero1("请求神装培养 mythologyId = " + mythologyId + " rank = " + rank + " materials count = " + ((materials != null) ? materials.Count : 0) + " location = " + location);
		}

		public void ReqMythologyUpgrade(int mythologyId, int location)
		{
			ReqMythologyUpgrade obj = new ReqMythologyUpgrade
			{
				MythologyId = mythologyId,
				Location = location
			};
			ByteBuf msg = ProtobufSerializer.Serialize(7704, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
			Log.Zero1("请求神装升阶 mythologyId = " + mythologyId + " location = " + location);
		}

		public void ResAckMythologyUpgrade(ByteBuf buf)
		{
			AckMythologyUpgrade ackMythologyUpgrade = HotProtobufSerializer.Deserialize<AckMythologyUpgrade>(buf);
			// Returns early on failure, so neither the event nor the window fires for a nonzero
			// Code.
			if (ackMythologyUpgrade.Code != 0)
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(ackMythologyUpgrade.Code);
				return;
			}
			// The event fires before the window opens, and the window is given the reply's
			// MythologyInfo.
			EventID.EquipArtifactUpLevelSucceed_Update.gameEventNotifyAll();
			Singleton<WindowManager>.Instance.Open<EquipArtifactUpLevelSucceedWindow>(ackMythologyUpgrade.MythologyInfo);
			Log.Zero1("收到神装升阶结果id=" + ackMythologyUpgrade.MythologyInfo.Id);
		}

		public void ReqMythologyInheritance(int equipGoodId, int locationEquip, int costEquipGoodId, int locationMythology)
		{
			// The equipment location and the mythology location go in separate fields, next to the
			// two goods ids.
			ReqMythologyInheritance obj = new ReqMythologyInheritance
			{
				EquipGoodId = equipGoodId,
				LocationEquip = locationEquip,
				LocationMythology = locationMythology,
				CostEquipGoodId = costEquipGoodId
			};
			ByteBuf msg = ProtobufSerializer.Serialize(7706, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
			Log.Zero1("请求神装继承 equipGoodId = " + equipGoodId + " locationEquip = " + locationEquip + " costEquipGoodId = " + costEquipGoodId + " locationMythology = " + locationMythology);
		}

		public void ReqMythologyFusionUpgrade(int fusionGood, List<int> mythologyIds)
		{
			ReqMythologyFusionUpgrade obj = new ReqMythologyFusionUpgrade
			{
				FusionGood = fusionGood
			};
			// A null list sends FusionGood with no mythology ids, and the log then reports a count
			// of 0.
			if (mythologyIds != null)
			{
				obj.MythologyId.AddRange(mythologyIds);
			}
			ByteBuf msg = ProtobufSerializer.Serialize(7707, needEnCode: true, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
			Log.Zero1("请求神器升阶材料道具融合培养fusionGood = " + fusionGood + " mythologyIds count = " + ((mythologyIds != null) ? mythologyIds.Count : 0));
		}
	}
}
