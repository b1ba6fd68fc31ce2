/*
 * Reads an id, a taskType and two nested integer tables, points then reward, from a binary stream.
 * parse forwards to the empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigNoviceCreditsGiftVO : ConfigVOBase
    {
        public int id;
        public int taskType;
        public List<List<int>> points;
        public List<List<int>> reward;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            taskType = br.ReadInt32();
            // points and reward share one nested layout: an Int16 row count, then for each row an
            // Int16 length and that many Int32 values. For example, 1, 2, 10, 20 gives [[10, 20]].
            // Counts of zero or less yield empty lists rather than errors.
            this.points = new List<List<int>>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var pointsList = new List<int>();
                points.Add(pointsList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmppoints = br.ReadInt32();
                    pointsList.Add(intTmppoints);

                }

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
