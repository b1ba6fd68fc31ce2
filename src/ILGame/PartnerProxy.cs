/*
 * Requests partner data and partner changes on the game TCP link via NetUtil.Send and handles two
 * replies. The partner update reply writes into the shared PartnerModel singleton before
 * PartnerList_Update fires, so listeners see the new list. The operation reply only shows a tip.
 */
using GameStone;
using HiSocket.Common;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class PartnerProxy : BaseProxy
    {
        public override void Init()
        {
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckUpdatePartner, onAckUpdatePartner);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckPartnerOp, onAckPartnerOp);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckUpdatePartner);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckPartnerOp);
        }

        #region 请求

        public void ReqPartner()
        {
            ReqPartner req = new ReqPartner();
            NetUtil.Send(PBProtocol.ReqPartner, req);

            // The request log is written only when PathUtils.IsEditor is true.
            if (PathUtils.IsEditor)
            {
                Log.Zero2("请求伙伴数据@@@@@@@@@@@@@@@@@@@@@@@");
            }
        }

        //伙伴操作
        public void ReqPartnerOp(int id, int state)
        {
            ReqPartnerOp req = new ReqPartnerOp();
            req.PartnerId = id;
            // state is sent unchanged in the Op field.
            req.Op = state;

            NetUtil.Send(PBProtocol.ReqPartnerOp, req);
        }

        //伙伴行动力
        public void ReqSetPartnerCommand(int id, int command)
        {
            ReqSetPartnerCommand req = new ReqSetPartnerCommand();
            req.PartnerId = id;
            // command goes in the Command field with no local checks.
            req.Command = command;

            NetUtil.Send(PBProtocol.ReqSetPartnerCommand, req);
        }
        #endregion

        #region 接收

        private void onAckUpdatePartner(ByteBuf buffer)
        {
            AckUpdatePartner msg = HotProtobufSerializer.Deserialize<AckUpdatePartner>(buffer);
            HotSingleton<PartnerModel>.Ins.UpdatePartner(msg);
            EventID.PartnerList_Update.gameEventNotifyAll();
        }

        private void onAckPartnerOp(ByteBuf buffer)
        {
            AckPartnerOp msg = HotProtobufSerializer.Deserialize<AckPartnerOp>(buffer);

            // A nonzero code shows the error tip and returns, so the success tip below appears
            // only for code zero.
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
                return;
            }
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70242); //伙伴信息修改成功
        }
        #endregion

        #region 导图内接口(扩展)

        /// <summary>
        /// 请求伙伴位置交换
        /// </summary>
        public void ReqExchangeParner(int id, int targetPos)
        {
            ReqExchangeParner req = new ReqExchangeParner();
            req.PartnerId = id;
            // targetPos is sent as the Place field alongside the partner id.
            req.Place = targetPos;
            NetUtil.Send(PBProtocol.ReqExchangeParner, req);
        }
        #endregion
    }
}
