/*
 * An auction lot of family elite monster drops, built on Item. SetData copies a server drop
 * record. It first resolves the drop config through SetAwardConfigId, which sets the item's id,
 * config id, count, bind state and feature from the first reward row. It then stores the bids,
 * status, end time, result and current bidder. Price and AwardConfig are read from the config
 * table on each access, and EndTime gives the seconds left against server time.
 */
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    public class FamilyBossAuctionData : Item
    {
        private int price;
        /// <summary>
        /// 竞拍价格
        /// </summary>
        public int Price
        {
            get
            {
                // Price is taken from the drop config on each read, and a missing config gives 0.
                if (AwardConfig != null)
                    return AwardConfig.price;
                else
                    return 0;
            }
        }

        public int Type { get; set; }

        //2已竞拍1进行中
        private int status;
        public int Status
        {
            get
            {
                return status;
            }
        }

        private SimplePlayerInfo player;
        public SimplePlayerInfo Player
        {
            get
            {
                return player;
            }
        }

        private int awardConfigId;
        private int currBid;
        public int CurrBid
        {
            get
            {
                return currBid;
            }
        }
        private int myBid;
        public int MyBid
        {
            get
            {
                return myBid;
            }
        }
        private int feature;
        public int Feature
        {
            get
            {
                return feature;
            }
        }

        //是否成功竞拍到
        private bool success;
        public bool Success
        {
            // Success is derived from Result: only a result of 1 counts as won.
            get { return result == 1; }
        }

        private int updateTime = ZeroTimerManager.Ins.ServerTime;

        private int endTime;
        public int EndTime
        {
            get
            {
                // Remaining time is clamped at zero: endTime 1000 at server time 960 gives 40, and
                // at 1040 it gives 0.
                var overTime = endTime - ZeroTimerManager.Ins.ServerTime;
                if (overTime >= 0)
                    return overTime;
                else
                    return 0;
            }
        }

        private int result;
        public int Result
        {
            get
            {
                return result;
            }
        }

        public ConfigFamilyEliteMonsterDropGroVO AwardConfig
        {
            get
            {
                // A missing row is logged and null is returned.
                var config = ConfigFamilyEliteMonsterDropGroMgr.Ins.getVO(awardConfigId);
                if (config == null)
                    Zero.Log.ZeroError("ConfigFamilyEliteMonsterDropGro表中找不到id=" + awardConfigId.ToString());
                return config;
            }
        }

        public void SetAwardConfigId(int id,int index1)
        {
            // index is a member inherited from Item.
            index = index1;
            awardConfigId = id;
            UpdateId(id);
            // The first reward row is read as config id, count and bind state at positions 0 to 2,
            // with an optional feature at position 3. A row of only three entries gives feature 0.
            UpdateConfigId(AwardConfig.reward[0][0]);
            UpdateCount(AwardConfig.reward[0][1]);
            UpdateBindState(AwardConfig.reward[0][2]);
            if (AwardConfig.reward[0].Count > 3)
            {
                feature = AwardConfig.reward[0][3];
            }
            else
            {
                feature = 0;
            }
        }

        public void SetData(PBFamilyEliteMonsterAuctionDrop pbData)
        {
            if (pbData == null)
                return;
            Zero.Log.Zero1("auction_id={0},bid={1},state={2},endTime={3}", pbData.DropId, pbData.CurrBid, pbData.State, pbData.EndTime);
            //上面三个属性必定需要传递过来
            SetAwardConfigId(pbData.DropId, pbData.Index);
            currBid = pbData.CurrBid;
            myBid = pbData.MyBid;
            status = pbData.State;
            endTime = pbData.EndTime;
            result = pbData.Result;
            // updateTime records the server time of the last refresh from a drop record.
            updateTime = ZeroTimerManager.Ins.ServerTime;
            SetPlayer(pbData.CurBidPlayer);
        }

        public void SetPlayer(PBSimplePlayerInfo pbData)
        {
            player = new SimplePlayerInfo(pbData);
        }
    }
}
