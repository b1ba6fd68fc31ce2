/*
 * Client side of player-to-player trading: request methods build ProtoVO messages and send them
 * through NetUtil, and the handlers Init registers on the game TCP connection for 3401, 3403 and
 * 3407 decode replies. Trade info and launch notices go to TradeModel; a close notice only closes
 * TradeWindow. Init and Destroy list the same three ids, so they must change together.
 */
using HiSocket.Common;
using Zero;
using BrinoVex;

namespace ILGame { 

public class TradeProxy : BaseProxy
{
    public override void Init()
    {
        Add(TcpType.TcpGame, 3401, ResTradeInfo);
        Add(TcpType.TcpGame, 3403, ResTradeLauncher);
        Add(TcpType.TcpGame, 3407, ResTradeClose);
    }

    public override void Destroy()
    {
        Remove(TcpType.TcpGame, 3401);
        Remove(TcpType.TcpGame, 3403);
        Remove(TcpType.TcpGame, 3407);
    }

    // 发起交易
    public void ReqTradeLaunch(int targetId)
    {
        ProtoVO.ReqTradeLaunch reqTradeLaunch = new ProtoVO.ReqTradeLaunch();
        reqTradeLaunch.TargetId = targetId;
        NetUtil.Send<ProtoVO.ReqTradeLaunch>(ProtoVO.PBProtocol.ReqTradeLaunch, reqTradeLaunch);
        Log.Zero2("发起交易,targetId=" + targetId);
    }

    // 同意交易
    public void ReqTradeAgree(int launcher)
    {
        ProtoVO.ReqTradeAgree reqTradeAgree = new ProtoVO.ReqTradeAgree();
        reqTradeAgree.Launcher = launcher;
        NetUtil.Send(ProtoVO.PBProtocol.ReqTradeAgree, reqTradeAgree);
        Log.Zero2("同意交易,launcher=" + launcher);
    }

    /// <summary>
    /// An entry with a nonzero ItemId goes to Items; otherwise one with a nonzero PetEnemyBaseId
    /// goes to Pets, and an entry with both zero is dropped. Both lists carry Id as key and Count
    /// as value, so Id 12, ItemId 5, Count 3 becomes Items entry 12→3. An empty list still sends a
    /// request with no entries.
    /// </summary>
    public void ReqTradeOnshelf(TradeInfo tradeInfo)
    {
        ProtoVO.ReqTradeOnshelf reqTrade = new ProtoVO.ReqTradeOnshelf();

        for (int i = 0; i < tradeInfo.TradeItemList.Count; i++)
        {
            CommonConfigItemData data = tradeInfo.TradeItemList[i];
            // A new KeyValueMap per entry, so added entries never share one object.
            ProtoVO.KeyValueMap value = new ProtoVO.KeyValueMap();

            // 物品
            if (data.ItemId != 0 )
            {
                value.AttrKey = data.Id;
                value.AttrValue = data.Count;
                reqTrade.Items.Add(value);
            }
            else if (data.PetEnemyBaseId != 0)
            {
                value.AttrKey = data.Id;
                value.AttrValue = data.Count;
                reqTrade.Pets.Add(value);
            }
        }

        NetUtil.Send(ProtoVO.PBProtocol.ReqTradeOnshelf, reqTrade);
    } 

    /// <summary>
    /// Every argument defaults to 0, so a caller names only what it takes off:
    /// ReqTradeOffshelf(coin: 500) sends GoodId 0, PetId 0, Coin 500.
    /// </summary>
    public void ReqTradeOffshelf(int itemId = 0, int petId = 0, int coin = 0)
    {
        ProtoVO.ReqTradeOffshelf reqTradeOffshelf = new ProtoVO.ReqTradeOffshelf();
        reqTradeOffshelf.GoodId = itemId;
        reqTradeOffshelf.PetId = petId;
        reqTradeOffshelf.Coin = coin;
        NetUtil.Send(ProtoVO.PBProtocol.ReqTradeOffshelf, reqTradeOffshelf);
        Log.Zero2("下架GoodId={0},PetId={1},Coin={2}", itemId, petId, coin);
    }

    /// <summary>
    /// op is passed through as a bare integer with no check on its value.
    /// </summary>
    public void ReqTradeOp(int op)
    {
        ProtoVO.ReqTradeOp reqTradeOp = new ProtoVO.ReqTradeOp();
        reqTradeOp.Op = op;
        NetUtil.Send(ProtoVO.PBProtocol.ReqTradeOp, reqTradeOp);
        Log.Zero2("交易操作，op =" + op);
    }

    /// <summary>
    /// 收到交易信息
    /// </summary>
    void ResTradeInfo(ByteBuf buffer)
    {
        ProtoVO.AckTradeInfo resTradeInfo;
        resTradeInfo = HotProtobufSerializer.Deserialize<ProtoVO.AckTradeInfo>(buffer);
        HotSingleton<TradeModel>.Ins.SetTradeInfos(resTradeInfo);
        Log.Zero2("收到交易信息");
    }
    /// <summary>
    /// 收到发起
    /// </summary>
    void ResTradeLauncher(ByteBuf buffer)
    {
        ProtoVO.AckTradeLauncher resTradeLauncher;
        resTradeLauncher = HotProtobufSerializer.Deserialize<ProtoVO.AckTradeLauncher>(buffer);
        HotSingleton<TradeModel>.Ins.TradeLauncher(resTradeLauncher);
        Log.Zero2("收到发起交易");
    }
    /// <summary>
    /// 收到关闭
    /// </summary>
    void ResTradeClose(ByteBuf buffer)
    {
        ProtoVO.AckTradeClose resTradeClose;
        resTradeClose = HotProtobufSerializer.Deserialize<ProtoVO.AckTradeClose>(buffer);

        // TradeWindow is closed only when WindowManager reports it open, so a close notice with no
        // window showing just logs.
        if (Singleton<WindowManager>.Instance.IsOpenWindow<TradeWindow>())
        {
            Singleton<WindowManager>.Instance.Close<TradeWindow>();
        }

        Log.Zero2("关闭交易界面");
    }
} 
}
