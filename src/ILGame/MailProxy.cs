/*
 * Handles mail paging, read marks, deletion and attachment claims on the game TCP link. Each
 * request serializes its message with ProtobufSerializer and sends it through TcpNetworkMgr
 * directly. Each reply is decoded and passed to the shared MailModel singleton. Read and
 * attachment replies pass only their id lists, while paging and deletion replies pass the whole
 * message. Nothing in this class raises events itself.
 */
using System.Collections.Generic;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class MailProxy : BaseProxy
    {
        public override void Init()
        {
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckMail, ResMail);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckMailDel, ResMailDel);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckMailRead, ResMailRead);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckMailAttach, ResMailAttach);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckMail);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckMailDel);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckMailRead);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckMailAttach);
        }

        #region 邮件
        /// <summary>
        /// 请求邮件
        /// </summary>
        public void ReqMail(int page)
        { 
            var msg = new ReqMail();
            msg.Page = page;
            ByteBuf byteBuf = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqMail, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, byteBuf);
            Log.Zero2("@@请求邮件页码为:" + page);
        }

        void ResMail(ByteBuf buffer)
        {
            var ackMail = HotProtobufSerializer.Deserialize<AckMail>(buffer);
            MailModel.Ins.UpdateMail(ackMail);
        }

        /// <summary>
        /// 请求邮件已读
        /// </summary>
        public void ReqMailRead(MailData mail)
        {
            // No request is sent for a null mail or for one whose Status is above zero, so only
            // mails at status zero or below are reported.
            if(mail == null || mail.Status > 0)
            {
                return;
            }
            // Only one id is ever added: the list holds just this mail, so the loop runs once.
            List<MailData> list = new List<MailData>();
            list.Add(mail);
            var msg = new ReqMailRead();
            for (int i = 0; i < list.Count; i++)
            {
                msg.ReadList.Add(list[i].Id);
            }
            ByteBuf byteBuf = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqMailRead, false,msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        void ResMailRead(ByteBuf buffer)
        {
            var ackMailRead = HotProtobufSerializer.Deserialize<AckMailRead>(buffer);
            MailModel.Ins.UpdateMail(ackMailRead.ReadList);
        }

        /// <summary>
        /// 请求邮件删除
        /// </summary>
        public void ReqMailDel(List<MailData> list,bool isAll = false)
        {
            // An empty list sends nothing even when isAll is true, so a delete-all call still
            // needs at least one mail in the list.
            if(list == null || list.Count <= 0)
                return;
            var msg = new ReqMailDel();
            // The isAll flag travels alongside the explicit ids; both go in the same message.
            msg.All = isAll;
            for (int i = 0; i < list.Count; i++)
            {
                msg.DelList.Add(list[i].Id);
            }
            ByteBuf byteBuf = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqMailDel,false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        void ResMailDel(ByteBuf buffer)
        {
            var ackMailDel = HotProtobufSerializer.Deserialize<AckMailDel>(buffer);
            // The deletion reply goes to UpdateMailDel, a separate model entry point, rather than
            // to UpdateMail.
            MailModel.Ins.UpdateMailDel(ackMailDel);
        }

        /// <summary>
        /// 请求附件领取
        /// </summary>
        public void ReqMailAttach(List<MailData> list,bool isAll = false)
        {
            // This uses the same guard as deletion: ReqMailAttach(new List<MailData>(), true)
            // returns without sending.
            if(list == null || list.Count == 0)
                return;
            var msg = new ReqMailAttach();
            msg.All = isAll;
            for (int i = 0; i < list.Count; i++)
            {
                msg.AttachList.Add(list[i].Id);
            }
            ByteBuf byteBuf = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqMailAttach, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        void ResMailAttach(ByteBuf buffer)
        {
            var ackMailAttach = HotProtobufSerializer.Deserialize<AckMailAttach>(buffer);
            // Only AttachList is passed on, just as the read reply passes only ReadList.
            MailModel.Ins.UpdateMail(ackMailAttach.AttachList);
        }
        #endregion
    }
}
