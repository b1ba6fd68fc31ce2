/*
 * Fetches dragon activity data over the TcpGame connection. ReqDragonInfo sends an empty request,
 * and the AckDragonInfo reply registered in Init is decoded and passed to DragonActivityModel.
 */
using HiSocket.Common;
using ProtoVO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class DragonProxy: BaseProxy
	{
		public override void Init() {
			Add(TcpType.TcpGame, (int)PBProtocol.AckDragonInfo, AckDragonInfo);
		}
		public override void Destroy() {
			Remove(TcpType.TcpGame, (int)PBProtocol.AckDragonInfo);
		}
		public void ReqDragonInfo() {
			Zero.Log.Zero2("请求下发龙潮数据");
			ReqDragonInfo _data = new ReqDragonInfo();
			NetUtil.Send(PBProtocol.ReqDragonInfo, _data);
		}
		void AckDragonInfo(ByteBuf buffer) {
			Zero.Log.Zero2("龙潮来袭数据下发");
			AckDragonInfo _data  = HotProtobufSerializer.Deserialize<AckDragonInfo>(buffer);
			DragonActivityModel.Ins.UpdateDragonData(_data);
		}
	}
}
