/*
 * Reads one record in stream order with no field markers: id, days and describe as Int32, a flat
 * assignment list, a nested reward table, integral, and a flat gotips list. parse forwards to the
 * empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigNoviceVO : ConfigVOBase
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
            // assignment is an Int16 count followed by that many Int32 items. For example, count 3
            // then 1, 2, 3 gives [1, 2, 3].
            for (var i = br.ReadInt16(); i > 0; i--)
            {

                var intTmpassignment = br.ReadInt32();
                this.assignment.Add(intTmpassignment);

            }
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

            integral = br.ReadInt32();
            this.gotips = new List<int>();
            // gotips is last in the stream and uses the same flat layout as assignment.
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
