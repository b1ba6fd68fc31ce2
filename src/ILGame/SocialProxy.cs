/*
 * Handles social-media reward, voucher and event-report traffic on the game TCP connection.
 * Requests are serialized with encoding off and sent through TcpNetworkMgr. Init and Destroy add
 * and remove the same four reply ids. Reward info is stored in the SocialModel singleton. An
 * event-report reply is forwarded to the SDK when it has a matching config entry.
 */
using HiSocket.Common;
using HiSocket.Message;
using LitJson;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
	public class SocialProxy : BaseProxy
	{
		public override void Init()
		{
			Add(TcpType.TcpGame, 8101, AckSocialRewardInfo);
			Add(TcpType.TcpGame, 8103, AckGetSocialReward);
			Add(TcpType.TcpGame, 8002, AckUseVoucher);
			Add(TcpType.TcpGame, 8104, AckEReport);
		}

		public override void Destroy()
		{
			Remove(TcpType.TcpGame, 8101);
			Remove(TcpType.TcpGame, 8103);
			Remove(TcpType.TcpGame, 8002);
			Remove(TcpType.TcpGame, 8104);
		}

		public void ReqGetSocialReward(int type)
		{
			ReqGetSocialReward obj = new ReqGetSocialReward
			{
				Type = type
			};
			ByteBuf msg = ProtobufSerializer.Serialize(8102, needEnCode: false, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
			Log.Zero2("@@请求社媒跳转奖励领取信息:" + type);
		}

		private void AckSocialRewardInfo(ByteBuf buffer)
		{
			AckSocialRewardInfo info = HotProtobufSerializer.Deserialize<AckSocialRewardInfo>(buffer);
			Log.Zero2("@@返回社媒跳转奖励领取信息");
			HotSingleton<SocialModel>.Ins.SetSocialRewardInfo(info);
		}

		private void AckGetSocialReward(ByteBuf buffer)
		{
			HotProtobufSerializer.Deserialize<AckGetSocialReward>(buffer);
			Log.Zero2("@@返回领取社媒奖励");
		}

		public void ReqUseVoucher(int voucherId)
		{
			// voucherId is sent in the PayId field.
			ReqUseVoucher obj = new ReqUseVoucher
			{
				PayId = voucherId
			};
			ByteBuf msg = ProtobufSerializer.Serialize(8001, needEnCode: false, obj);
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, msg);
			Log.Zero2("@@请求使用优惠券:" + voucherId);
		}

		private void AckUseVoucher(ByteBuf buffer)
		{
			HotProtobufSerializer.Deserialize<AckUseVoucher>(buffer);
		}

		private void AckEReport(ByteBuf buffer)
		{
			AckEReport ackEReport = HotProtobufSerializer.Deserialize<AckEReport>(buffer);
			Log.Zero2("@@返回上报数据结果:{0}", ackEReport.EventId);
			// When no config entry exists for EventId, nothing more happens. When one is found, it
			// is serialized whole to JSON with LitJson and handed to SDKManager.ExtFunc as the
			// OverSeaGameEventSend parameters.
			ConfigEventRecordVO vO = HotSingleton<ConfigEventRecordMgr>.Ins.getVO(ackEReport.EventId);
			if (vO != null)
			{
				string extParams = JsonMapper.ToJson(vO);
				HotSingleton<SDKManager>.Ins.ExtFunc(ExtFuncType.OverSeaGameEventSend, extParams);
			}
		}
	}
}
