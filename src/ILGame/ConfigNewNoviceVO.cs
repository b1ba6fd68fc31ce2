/*
 * Reads one record in strict stream order, since the stream holds no field tags: three integers, a
 * flat assignment list, a nested reward table, an integral value and a flat gotips list. parse
 * forwards to the empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigNewNoviceVO : ConfigVOBase
    {
        public int id;
        public int days;
        public int describe;
        public List<int> assignment;
        public List<List<int>> reward;
        public int integral;
        public List<int> gotips;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            days = br.ReadInt32();
            describe = br.ReadInt32();
            this.assignment = new List<int>();
            // A flat list is an Int16 count followed by that many Int32 values. For example, count
            // 2 then 7, 9 gives [7, 9]. A count of zero or less gives an empty list.
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpassignment = br.ReadInt32();
                this.assignment.Add(intTmpassignment);

            }
            this.reward = new List<List<int>>();
            // A nested list adds a second Int16 count before each row's values. For example, 1, 2,
            // 4, 8 gives [[4, 8]].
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

            integral = br.ReadInt32();
            this.gotips = new List<int>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpgotips = br.ReadInt32();
                this.gotips.Add(intTmpgotips);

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
