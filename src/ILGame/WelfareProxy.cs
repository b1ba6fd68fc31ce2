/*
 * Sends a question's answer to the game server, and turns a questions message into ActivityModel
 * state.
 */
namespace ILGame { 
public class WelfareProxy : BaseProxy
    {
        public override void Init()
        {
        }

        public override void Destroy()
        {
            
        }

        public void ReqAnswer(int id, string answer)
        {
            // id and answer are copied unchanged, serialized under message id 2703 and sent on the
            // TcpGame connection; nothing is logged.
            ProtoVO.ReqAnswer req = new ProtoVO.ReqAnswer();
            req.Id = id;
            req.Answer = answer;
            HiSocket.Common.ByteBuf buffer = HiSocket.Message.ProtobufSerializer.Serialize(2703,false, req);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        private void ResQuestions(HiSocket.Common.ByteBuf buffer)
        {
            // The whole AckQuestions message goes to ActivityModel.SetQuestions.
            ProtoVO.AckQuestions questions = BrinoVex.HotProtobufSerializer.Deserialize<ProtoVO.AckQuestions>(buffer);
            BrinoVex.HotSingleton<ActivityModel>.Ins.SetQuestions(questions);
        }
    }
}
