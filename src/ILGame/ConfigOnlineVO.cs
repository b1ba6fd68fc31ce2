/*
 * Reads an ID, a nested award table and a nextTime integer, in that order. parse forwards to the
 * empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigOnlineVO : ConfigVOBase
    {
        public int ID;
        public List<List<int>> award;
        public int nextTime;
        public void readFromBytes(BinaryReader br)
        {
            ID = br.ReadInt32();
            this.award = new List<List<int>>();
            // award is an Int16 row count, then per row an Int16 length and Int32 items. For
            // example, 1, 1, 4 gives [[4]].
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var awardList = new List<int>();
                award.Add(awardList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpaward = br.ReadInt32();
                    awardList.Add(intTmpaward);

                }

            }

            nextTime = br.ReadInt32();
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
