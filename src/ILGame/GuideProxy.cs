/*
 * Sends beginner-guide and sprite-guide requests through NetUtil and routes the two reply ids back
 * into models. Init pairs 3902 with GuideModel updates and 3906 with SpriteGuideModel updates.
 * Destroy undoes both pairings.
 */
using ProtoVO;
using HiSocket.Common;
using BrinoVex;
using HiSocket.Message;
using GameStone;
using Zero;
using System;

namespace ILGame
{
    public class GuideProxy : BaseProxy
    {      
        //添加协议处理
        public override void Init()
        {
            //回复新手引导信息
            Add(TcpType.TcpGame, 3902, onAckGuideStep);
            //回复精灵引导数据
            Add(TcpType.TcpGame, 3906, onAckSpriteGuide);
        }

        public override void Destroy()
        {
            // Uses the same two ids as Init so that both handlers are removed together.
            Remove(TcpType.TcpGame, 3902);
            Remove(TcpType.TcpGame, 3906);
        }

        /// <summary>
        /// 请求新手引导信息
        /// </summary>
        public void ReqGuideStepList()
        {
            ReqGuideStepList para = new ReqGuideStepList();
            // Unlike FriendProxy, this class sends through NetUtil with PBProtocol constants
            // instead of raw ids. The log line runs only in the editor, while the other requests
            // here always log.
            NetUtil.Send(PBProtocol.ReqGuideStepList, para);
            if(PathUtils.IsEditor)
                Log.Zero2("请求服务器新手引导@@@@@@@@@@@@@@@@@@@@@");
        }

        // 完成某引导组
        public void ReqFinishGuideStep(int id)
        {
            ReqFinishGuideStep para = new ReqFinishGuideStep();
            para.GuideId = id;
            NetUtil.Send(PBProtocol.ReqFinishGuideStep, para);
            Log.Zero2("请求服务器完成引导组@@@@@@@@@@@@@@@@@@@@@" + id);
        }

        void onAckGuideStep(ByteBuf buffer)
        {
            var ack = HotProtobufSerializer.Deserialize<AckGuideStepList>(buffer);
            // The whole reply is handed to GuideModel, and this class does nothing else with it.
            GuideModel.Ins.SetGuide(ack);
        }

        //-------------------------精灵引导-----------------------------------------------------------

        //请求精灵引导数据
        public void ReqGuideElfInfo()
        {
            var para = new ReqGuideElfInfo();
            NetUtil.Send<ReqGuideElfInfo>(PBProtocol.ReqGuideElfInfo, para);
            Log.Zero2("请求计数精灵数据@@@@@");
        }

        //计数并判断是否达标
        public void ReqCountGuideElfTrigger(int type, int count)
        {
            var para = new ReqCountGuideElfTrigger();
            para.Type = type;
            para.Count = count;
            // Type and count are sent as given, with no range check on this side.
            NetUtil.Send<ReqCountGuideElfTrigger>(PBProtocol.ReqCountGuideElfTrigger, para);
            Log.Zero2("记录精灵引导计数@@@@@type={0},count={1}", type, count);
        }

        //精灵引导数据推送
        void onAckSpriteGuide(ByteBuf buffer)
        {
            var ack = HotProtobufSerializer.Deserialize<AckGuideElfInfo>(buffer);
            // Sprite-guide data goes to SpriteGuideModel, which is separate from the GuideModel
            // fed by 3902.
            SpriteGuideModel.Ins.UpdateSpriteGuideInfo(ack);
        }
    }
}
