/*
 * Reads, in this exact stream order, three integers, a length-prefixed UTF-8 string, a nested
 * reward table, payID and a second nested table. parse forwards to the empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfigNewRebateShopsVO : ConfigVOBase
    {
        public int id;
        public int day;
        public int gear;
        public string originalCost;
        public List<List<int>> reward;
        public int payID;
        public List<List<int>> isShow;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            day = br.ReadInt32();
            gear = br.ReadInt32();
            // The Int16 prefix counts bytes, not characters, so a multi-byte UTF-8 character uses
            // several of them. A negative prefix makes ReadBytes throw.
            var originalCostLen = br.ReadInt16();
            var originalCostTemp = br.ReadBytes(originalCostLen);
            this.originalCost = System.Text.Encoding.UTF8.GetString(originalCostTemp);
            this.reward = new List<List<int>>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var rewardList = new List<int>();
                reward.Add(rewardList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpreward = br.ReadInt32();
                    rewardList.Add(intTmpreward);

                }

            }

            payID = br.ReadInt32();
            this.isShow = new List<List<int>>();
            // isShow is read as a nested integer table, using the same row-count and per-row-count
            // layout as reward, not as a single flag.
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var isShowList = new List<int>();
                isShow.Add(isShowList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpisShow = br.ReadInt32();
                    isShowList.Add(intTmpisShow);

                }

            }

        }
        public void parse()
        {
            parseExt();
        }
        void parseExt()
        {

        }
    }
}
