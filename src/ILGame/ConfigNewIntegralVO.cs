/*
 * Reads an id, a points value and a nested reward table from a binary stream. parse forwards to
 * the empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigNewIntegralVO : ConfigVOBase
    {
        public int id;
        public int points;
        public List<List<int>> reward;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            points = br.ReadInt32();
            this.reward = new List<List<int>>();
            // The outer Int16 is the row count, and each row has its own Int16 count of Int32
            // values. Counts of zero or below give no rows or an empty row.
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
