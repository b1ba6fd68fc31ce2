/*
 * Reads one shop entry from a binary stream into public fields, taking values in the exact order
 * readFromBytes lists them, so field order must match the byte layout. parse forwards to parseExt,
 * which does nothing here.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfigNaturalDayShopVO : ConfigVOBase
    {
        public int id;
        public int index;
        public int type;
        public int payID;
        public string discount;
        public string originalCost;
        public string originalCostDollar;
        public int isShow;
        public List<List<int>> reward;
        public int limitTime;
        public int limitTotal;
        public int specialIndex;
        /// <summary>
        /// Each integer is a 4-byte little-endian value read by BinaryReader, and a read past the
        /// end of the stream throws EndOfStreamException.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            index = br.ReadInt32();
            type = br.ReadInt32();
            payID = br.ReadInt32();
            // A string is an Int16 byte count followed by that many UTF-8 bytes. A negative count
            // makes ReadBytes throw.
            var discountLen = br.ReadInt16();
            var discountTemp = br.ReadBytes(discountLen);
            this.discount = System.Text.Encoding.UTF8.GetString(discountTemp);
            var originalCostLen = br.ReadInt16();
            var originalCostTemp = br.ReadBytes(originalCostLen);
            this.originalCost = System.Text.Encoding.UTF8.GetString(originalCostTemp);
            var originalCostDollarLen = br.ReadInt16();
            var originalCostDollarTemp = br.ReadBytes(originalCostDollarLen);
            this.originalCostDollar = System.Text.Encoding.UTF8.GetString(originalCostDollarTemp);
            isShow = br.ReadInt32();
            this.reward = new List<List<int>>();
            // reward is an Int16 row count, then for each row an Int16 length and that many Int32
            // values. For example 2, then 3,a,b,c, then 1,d gives [[a,b,c],[d]]. A count of zero
            // or less leaves the list empty.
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

            limitTime = br.ReadInt32();
            limitTotal = br.ReadInt32();
            specialIndex = br.ReadInt32();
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
