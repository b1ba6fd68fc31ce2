/*
 * Listens for one server push, the mysterious-shop notice, on the game TCP link. Each notice is
 * decoded and handed unchanged to the MysteryMerchantModel singleton; the proxy sends no requests.
 */
using HiSocket.Common;
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    public class MysteryMerchantProxy : BaseProxy
    {
        public override void Init()
        {
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckMysteriousShopNotice, _AckMysteriousShopNotice);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckMysteriousShopNotice);
        }

        private void _AckMysteriousShopNotice(ByteBuf byteBuf)
        {
            AckMysteriousShopNotice msg = HotProtobufSerializer.Deserialize<AckMysteriousShopNotice>(byteBuf);
            MysteryMerchantModel.Ins.UpdateAckMysteriousShopNotice(msg);
        }
    }
}
